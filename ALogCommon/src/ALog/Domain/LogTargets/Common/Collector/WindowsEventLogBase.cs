/*
 * Shared state and helpers for event-log sources, which are read either as a live channel through
 * a session or as a file by path. Subclass constructors fill LineCount, Start and End using
 * GetLineCount and GetRecordLine, and Export is left to each subclass. The range checks treat
 * Start greater than End as record ids that have wrapped past the top of the ulong range.
 * WindowsEventLogCorruptException is the wrapper the subclasses throw when a log cannot be read.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.LogTargets.Common.Collector {
    [Serializable]
    public abstract class WindowsEventLogBase {
        protected IInternalLog logger;
        public EventLogCursol Start { get; set; }
        public EventLogCursol End { get; set; }
        /// <summary>
        /// Set only by subclasses. Zero is what IsEmpty reports as an empty log.
        /// </summary>
        public ulong LineCount { get; protected set; }

        protected WindowsEventLogBase() {
            logger = InternalLog.GetLogger();
        }

        public abstract ExportFileResultEnum Export(string exportFileName, EventLogSession session, EventLogCollectSetting setting, EventLogCursol lastPosition, out IExportedEventLog exportedEventLog);

        /// <summary>
        /// The file-path overload opens with no session. An invalid handle becomes a Win32Exception
        /// built from the last Win32 error and tagged with the API name.
        /// </summary>
        protected static ulong GetLineCount(string path) {
            using (var handle = EventLogAPI.EvtOpenLog(
                EvtxLogHandle.Zero, path, (EventLogAPI.EvtOpenLogFlags) EventLogAPI.PathType.FilePath)) {
                if (handle.IsInvalid) {
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtOpenLog");
                }

                return EventLogAPI.EventGetRecordsNum(handle);
            }
        }

        /// <summary>
        /// Channel overload: the log is opened by name through the session's handle instead of by
        /// file path.
        /// </summary>
        protected static ulong GetLineCount(EventLogSession session, string logName) {
            using (var handle = EventLogAPI.EvtOpenLog(session.Handle, logName,
                (EventLogAPI.EvtOpenLogFlags) EventLogAPI.PathType.ChannelPath)) {
                if (handle.IsInvalid) {
                    throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtOpenLog");
                }

                return EventLogAPI.EventGetRecordsNum(handle);
            }
        }

        /// <summary>
        /// Reads one boundary record. The query is positioned at currentPos relative to seekFlag,
        /// one event is fetched, rendered to XML and parsed into a cursor. If parsing throws
        /// XmlException, the offset moves one record further from the anchor and the read is
        /// retried, up to 30 times. Other exceptions are not marked for retry.
        /// </summary>
        protected EventLogCursol GetRecordLine(EvtxLogHandle sessionHandle, string path, string query,
            EventLogAPI.EventQueryFlags queryFlag, EventLogAPI.EvtSeekFlags seekFlag = EventLogAPI.EvtSeekFlags.EvtSeekRelativeToCurrent) {
            using (var queryHandle = EventLogAPI.EventQuery(sessionHandle, path, query, queryFlag)) {
                // Seeking from the last record steps backwards and every other anchor steps
                // forwards. For example, the last-record reads try offsets 0, -1, -2 and so on.
                var moveOffset = seekFlag.HasFlag(EventLogAPI.EvtSeekFlags.EvtSeekRelativeToLast) ? -1 : 1;
                // The lambdas capture this local, so the offset advanced in the exception
                // predicate is seen by the next attempt.
                var currentPos = 0;
                var retryMax = 30;
                return Retry.DoOnlyIf(() => {
                    EventLogAPI.EventSeek(queryHandle, currentPos, EvtxLogHandle.Zero, 0, seekFlag);
                    var eventHandles = new IntPtr[1];
                    var numReturned = 0;
                    // A failed fetch, or anything other than exactly one handle, throws the
                    // corrupt-log exception. That is not an XmlException, so it is not skipped
                    // past.
                    if (!EventLogAPI.EventNext(queryHandle, eventHandles.Length, eventHandles, 0, ref numReturned) ||
                        numReturned != 1) {
                        throw new WindowsEventLogCorruptException("EventLogAPI.EventNext has no render handle returned.");
                    }
                    using (var eventHandle = new EvtxLogHandle(eventHandles[0])) {
                        var eventLogXml = new System.Text.StringBuilder(1000);
                        EventLogAPI.EventRenderToXml(eventHandle, eventLogXml);
                        var cursol = new EventLogCursol(eventLogXml.ToString());
                        return cursol;
                    }
                }, ex => {
                    if (ex is XmlException) {
                        // The predicate returns true only for XmlException, and only after logging
                        // and moving the offset.
                        logger.Info("Fail to read XML of EventLog line. Skip Offset@{0} [Cause:{1}]", currentPos, ex.Message);
                        currentPos += moveOffset;
                        return true;
                    }

                    return false;
                }, maxRetries: retryMax, throwsEx: true);
            }
        }

        /// <summary>
        /// Wrapped means both cursors are valid and the first record id exceeds the last, for
        /// example Start 900 and End 100.
        /// </summary>
        public bool IsWarpAround() {
            return Start.IsValid() && End.IsValid() && Start.EventRecordID > End.EventRecordID;
        }

        public bool IsEmpty() {
            return LineCount == 0;
        }

        /// <summary>
        /// Without wrap, the range is Start..End inclusive. With wrap it is Start..ulong.MaxValue
        /// or 0..End, so with Start 900 and End 100, ids 950 and 50 are in range and 500 is not.
        /// </summary>
        public bool IsPositionInRange(EventLogCursol cursol) {
            if (!IsWarpAround()) {
                return Start.EventRecordID <= cursol.EventRecordID && cursol.EventRecordID <= End.EventRecordID;
            }
            return (Start.EventRecordID <= cursol.EventRecordID && cursol.EventRecordID <= ulong.MaxValue) ||
                  (ulong.MinValue <= cursol.EventRecordID && cursol.EventRecordID <= End.EventRecordID);
        }

    }

    /// <summary>
    /// Carries the log name both as a public field and in Data under "LogName".
    /// </summary>
    public class WindowsEventLogCorruptException : Exception {
        public string LogName;

        /// <summary>
        /// Uses a fixed corruption message and keeps ex as the inner exception.
        /// </summary>
        public WindowsEventLogCorruptException(string logName, Exception ex = null) : this(logName, "Event log file seems to be corrupted.", ex) { }

        public WindowsEventLogCorruptException(string logName, string message) : base(message) {
            this.LogName = logName;
            this.AddData("LogName", logName);
        }

        WindowsEventLogCorruptException(string logName, string message, Exception ex) : base(message, ex) {
            this.LogName = logName;
            this.AddData("LogName", logName);
        }

    }
}
