/*
 * Remembers, for each event log name, how far collection last read. A lookup by name returns a
 * fresh empty status when the log has no entry yet. An update replaces every entry with the same
 * name, leaving exactly one entry for that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Common.Collector;

namespace ALog.Domain.LogTargets.Windows
{
    /// <summary>
    /// WindowsEventログ集取のステータス情報の処理オブジェクト
    /// </summary>
    [Serializable]
    public class WindowsLogCollectionStatus
    {
        public WindowsLogCollectionStatus()
        {
            this.LastReadRecordSet = new List<EventLogReadStatus>();
        }

        public List<EventLogReadStatus> LastReadRecordSet { get; set; }

        public EventLogReadStatus GetLastReadStatus(string logName)
        {
            var status = this.LastReadRecordSet.FirstOrDefault(x => x.LogName == logName);
            // The new empty status is not added to the list; only UpdateLastReadStatus stores
            // entries.
            return status == null ? new EventLogReadStatus() : status;
        }

        public void UpdateLastReadStatus(EventLogReadStatus newStatus, IInternalLog logger = null)
        {
            // Removing before adding moves the updated entry to the end of the list.
            this.LastReadRecordSet.RemoveAll(status => status.LogName == newStatus.LogName);
            this.LastReadRecordSet.Add(newStatus);

            // With no logger, these calls and their arguments are skipped.
            logger?.Info(">>> LastReadStatus was updated");
            logger?.Info("LogName:{0}", newStatus.LogName);
            logger?.Info("LastReadRecordStart.Date:{0}", newStatus.LastReadRecordStart.CreateTime);
            logger?.Info("LastReadRecordStart.RecordID:{0}", newStatus.LastReadRecordStart.EventRecordID);
            logger?.Info("LastReadRecordEnd.Date:{0}", newStatus.LastReadRecordEnd.CreateTime);
            logger?.Info("LastReadRecordEnd.RecordID:{0}", newStatus.LastReadRecordEnd.EventRecordID);
            logger?.Info("LastReadEventLogpath:{0}", newStatus.LastReadEventLogPath);
            logger?.Info("ReadEventLogs: {0}", newStatus.ReadEventLogs.Count);
            // This loop runs even without a logger, so ReadEventLogs must be non-null.
            foreach (var l in newStatus.ReadEventLogs)
            {
                logger?.Trace("\t" + l);
            }

            logger?.Trace(">>>");
        }
    }
}
