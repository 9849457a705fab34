/*
 * Holds one collector's read position in an event log as a record range plus a list of exported
 * log files already processed. Construction and Init produce the same reset state, the copy
 * constructor gives the copy its own file list, and IsEmpty judges the whole state by LogName
 * alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.LogTargets.Common.Collector
{
    [Serializable]
    public class EventLogReadStatus
    {
        public string LogName { get; set; }

        public EventLogCursol LastReadRecordStart { get; set; }

        public EventLogCursol LastReadRecordEnd { get; set; }

        public string LastReadEventLogPath { get; set; }

        public List<string> ReadEventLogs { get; set; }

        public string LastExpotedEventLogPath { get; set; }

        public EventLogReadStatus()
        {
            // Calling Init here means a new instance and a reset instance start from identical
            // values.
            Init();
        }

        public void Init()
        {
            this.LogName = string.Empty;
            this.LastReadEventLogPath = string.Empty;
            this.ReadEventLogs = new List<string>();
            this.LastReadRecordEnd = EventLogCursol.NullCursol;
            this.LastReadRecordStart = EventLogCursol.NullCursol;
            this.LastExpotedEventLogPath = string.Empty;
        }

        public EventLogReadStatus(EventLogReadStatus source)
        {
            this.LogName = source.LogName;
            this.LastReadEventLogPath = source.LastReadEventLogPath;
            // A fresh list, so adding or removing files on the copy leaves the source's list
            // unchanged; source must not be null.
            this.ReadEventLogs = new List<string>(source.ReadEventLogs);
            this.LastReadRecordEnd = source.LastReadRecordEnd;
            this.LastReadRecordStart = source.LastReadRecordStart;
            this.LastExpotedEventLogPath = source.LastExpotedEventLogPath;
        }

        public bool HasRead(string filePath)
        {
            return ReadEventLogs.Contains(filePath);
        }

        public void AddReadFile(string filePath)
        {
            // The check keeps paths unique, comparing them ordinally, so paths differing only in
            // case count as different files.
            if (!HasRead(filePath))
            {
                ReadEventLogs.Add(filePath);
            }
        }

        public void RemoveReadFile(string filePath)
        {
            // An absent path is ignored; only the first match is removed.
            ReadEventLogs.Remove(filePath);
        }

        public void ClearReadFiles()
        {
            ReadEventLogs.Clear();
        }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(LogName);
        }

        public string ToPositionString()
        {
            // Both cursors must be non-null; start ID 10 and end ID 25 give "10:25".
            return string.Format("{0}:{1}", LastReadRecordStart.EventRecordID, LastReadRecordEnd.EventRecordID);
        }
    }
}
