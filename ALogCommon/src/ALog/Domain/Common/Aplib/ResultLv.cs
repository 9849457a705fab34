/*
 * Severity of a PZ1Result, derived from its code by PZ1Result.Level.
 */
namespace ALog.Domain.Common.Aplib
{
    public enum ResultLv
    {
        Normal = 0,
        Warning = 1,
        Error = 2
    }
}
