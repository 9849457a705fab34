/*
 * Bitwise helpers for SimpleAudit4ALog: a subset test, and a mask that keeps only the FileAccess
 * and PermissionChange bits.
 */
namespace ALog.Domain.LogTargets.Windows.Auditor
{
    public static class SimpleAudit4ALogExtension
    {
        public static bool HasFlag(this SimpleAudit4ALog value, SimpleAudit4ALog flag)
        {
            return (value & flag) == flag;
        }

        public static SimpleAudit4ALog ConvertFlagValueForV7(this SimpleAudit4ALog value)
        {
            return value & (SimpleAudit4ALog.FileAccess | SimpleAudit4ALog.PermissionChange);
        }
    }
}
