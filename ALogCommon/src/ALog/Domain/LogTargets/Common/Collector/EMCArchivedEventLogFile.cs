/*
 * Opens an archived event log file and records cursors for its first and last events, so callers
 * know the time and record-ID range that the file covers.
 */
using System.Diagnostics.Eventing.Reader;
using System.IO;

namespace ALog.Domain.LogTargets.Common.Collector
{
    [System.Serializable]
    public class EMCArchivedEventLogFile
    {
        public EMCArchivedEventLogFile(string filePath, string localPath = null)
        {
            AccessPath = filePath;
            // LocalPath falls back to the access path when no separate local path is given.
            LocalPath = localPath != null ? localPath : filePath;

            OpenAndRetriveInfoFromFileForEMC(AccessPath);
        }

        public string AccessPath { get; set; }
        public string LocalPath { get; set; }
        public EventLogCursol Start { get; set; }
        public EventLogCursol End { get; set; }

        bool OpenAndRetriveInfoFromFileForEMC(string filePath)
        {
            try
            {
                using (var elogReader = new EventLogReader(filePath, PathType.FilePath))
                {
                    elogReader.Seek(SeekOrigin.Begin, 0); // 先頭を読む
                    var first = elogReader.ReadEvent();
                    // A missing creation time becomes EventLogCursol.InvalidDateTime, and a
                    // missing record ID becomes 0.
                    Start = new EventLogCursol(first.TimeCreated ?? EventLogCursol.InvalidDateTime, (ulong)(first.RecordId ?? 0));

                    EventRecord current = first, next;
                    // Reads every event up to the end, disposing each record once the next one is
                    // in hand, so only the last record is still open when the loop stops.
                    while ((next = elogReader.ReadEvent()) != null)
                    {
                        current.Dispose();
                        current = next;
                    }
                    End = new EventLogCursol(current.TimeCreated ?? EventLogCursol.InvalidDateTime, (ulong)(current.RecordId ?? 0));
                    current.Dispose();
                }

                return true;
            }
            catch
            {
                // Any failure, including a file with no events (first is then null), is swallowed;
                // Start and End then stay as they were, null unless the failure happened after
                // Start was set.
                return false;
            }
        }
    }
}
