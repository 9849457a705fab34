/*
 * Name and file path of one SQL Server audit, as kept in SqlSystemStatus.LatestAuditInfoList; the
 * empty constructor leaves both null.
 */
namespace ALog.Domain.LogTargets.SqlServer
{
    public class SqlAuditInfo
    {
        public SqlAuditInfo()
        {
        }

        public SqlAuditInfo(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; set; }
        public string FilePath { get; set; }
    }
}
