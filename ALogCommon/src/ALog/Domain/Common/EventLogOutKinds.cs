/*
 * Kinds of Windows event log output a target collects, one bit each. The first group is the one
 * the raw-log map of OutKindEnumextention knows; the second is the one WindowsLogTargetConfig
 * offers and the Windows auditor turns into audit policies.
 */
namespace ALog.Domain.Common {
    using System;

    [Flags]
    public enum EventLogOutKinds : uint {
        None = 0x0,
        SessionManage = 0x1,
        File = 0x2,
        LogOn = 0x4,
        LogOff = 0x8,
        Property = 0x10,
        AdminOperation = 0x20,
        Print2K8 = 0x40,
        Print2K8R2 = 0x80,
        Process = 0x100,
        UserDefinedSecurity = 0x200,
        UserDefinedSystem = 0x400,
        UserDefinedApplication = 0x800,

        Security = 0x1000,
        AccountLockout = 0x2000,
        Authentication = 0x4000,
        RemoteConnection = 0x8000,
        LogonLogoff = 0x10000,
        Monitoring = 0x20000,
        DeviceConnection = 0x40000,
        Printing = 0x80000,
        InstallationAndUninstallation = 0x100000,
        SpecifyUsers = 0x200000,
        StatisticalInformation = 0x400000,
        EscalatePrivilege = 0x800000,
        DevelopmentFramework = 0x1000000,
    }
}
