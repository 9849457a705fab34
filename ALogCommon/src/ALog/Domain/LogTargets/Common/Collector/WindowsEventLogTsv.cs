/*
 * Describes an already exported file by its name, record count and first and last cursors, all
 * supplied by the creator. Rename moves the file on disk and then updates FileName.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector {
    public class WindowsEventLogTsv : IExportedEventLog {
        public string FileName { get; private set; }
        public ulong LineCount { get; set; }
        public EventLogCursol Start { get; set; }
        public EventLogCursol End { get; set; }
        public WindowsEventLogTsv(string fileName, EventLogCursol start, EventLogCursol end, ulong lineCount) {
            FileName = fileName;
            LineCount = lineCount;
            Start = start;
            End = end;
        }

        public void Rename(string newFileName) {
            // FileName changes only after the move, so a move that throws leaves it naming the old
            // file.
            LoggedIO.MoveFile(FileName, newFileName);
            FileName = newFileName;
        }

        public string ToPositionString() {
            return $"{ Start.EventRecordID }:{ End.EventRecordID }";
        }

    }
}
