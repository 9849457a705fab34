/*
 * Numeric ID and file path of one SQL trace, as kept in SqlSystemStatus.LatestTraceInfoList; the
 * empty constructor leaves the ID at 0 and the path null.
 */
namespace ALog.Domain.LogTargets.SqlServer
{
    public class SqlTraceInfo
    {
        public SqlTraceInfo()
        {
        }

        public SqlTraceInfo(int id, string filePath)
        {
            ID = id;
            FilePath = filePath;
        }

        public int ID { get; set; }

        public string FilePath { get; set; }
    }
}
