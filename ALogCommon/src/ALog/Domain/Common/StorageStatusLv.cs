/*
 * Storage status levels; CannotCheck (3) follows the three result levels.
 */
namespace ALog.Domain.Common
{
    public enum StorageStatusLv
    {
        NoProbrem = 0,
        Warn = 1,
        Error = 2,
        CannotCheck = 3
    }
}
