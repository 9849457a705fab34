/*
 * Record of one collected log file: its path, an optional diff key and a database version string.
 */
namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    public class SqlCollectedFile
    {
        public string LogFilePath { get; set; }

        public long? DiffKey { get; set; }

        public string DbVersion { get; set; }
    }
}
