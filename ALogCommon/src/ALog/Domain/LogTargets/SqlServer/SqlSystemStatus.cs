/*
 * Groups the latest trace, event and audit info lists for a SQL Server target. The constructor
 * starts each list empty, but the public setters still allow a list to be replaced or set to null.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.SqlServer
{
    public class SqlSystemStatus
    {
        public SqlSystemStatus()
        {
            this.LatestTraceInfoList = new List<SqlTraceInfo>();
            this.LatestEventInfoList = new List<SqlEventInfo>();
            this.LatestAuditInfoList = new List<SqlAuditInfo>();
        }

        public List<SqlTraceInfo> LatestTraceInfoList { get; set; }
        public List<SqlEventInfo> LatestEventInfoList { get; set; }
        public List<SqlAuditInfo> LatestAuditInfoList { get; set; }
    }
}
