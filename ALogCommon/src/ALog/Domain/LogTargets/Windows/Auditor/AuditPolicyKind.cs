/*
 * Names nine Windows audit policy categories, numbered 0 to 8 in declaration order, so reordering
 * members shifts their values.
 */
namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public enum AuditPolicyKind
    {
        SystemEvents,
        LogonEvents,
        ObjectAccess,
        PrivilegeUsed,
        ProcessTracking,
        PolicyChanged,
        AccountManage,
        DirectoryServiceAccess,
        AccountLogon,
    }
}
