/*
 * Name and file path of one SQL Server event file, as kept in SqlSystemStatus.LatestEventInfoList;
 * the empty constructor leaves both null.
 */
namespace ALog.Domain.LogTargets.SqlServer
{
    public class SqlEventInfo
    {
        public SqlEventInfo()
        {
        }

        public SqlEventInfo(string name, string filePath)
        {
            Name = name;
            FilePath = filePath;
        }

        public string Name { get; set; }
        public string FilePath { get; set; }
    }
}
