/*
 * Event log providers a collection filters on. The DisplayName is the provider name written into
 * the event query; kinds without one are not real providers and take no provider condition.
 */
namespace ALog.Domain.Common {

    public enum EventLogProviderKind {
        Undefined = 0,

        [DisplayName(Definitions.EventLog.AnyProviderName)]
        ALL,

        [DisplayName(Definitions.EventLog.SecurityAuditingProviderName)]
        Security,

        [DisplayName(Definitions.EventLog.WindowsScriptingHostProviderName)]
        Application,

        [DisplayName("Microsoft-Windows-DriverFrameworks-UserMode")]
        DriverFrameworks,

        [DisplayName(Definitions.EventLog.PrintServiceProviderName)]
        PrintService,

        UserDefined,
        ExeVersionInfo,
        Version,
    }
}
