/*
 * Wraps an event log file on disk. The constructor counts its records and reads the first and last
 * records as Start and End cursors through the base-class helpers. Export validates those cursors
 * and hands a file-path export request to the exporter injected by WithExporter. Rename moves the
 * file and repoints both paths.
 */
using System;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.LogTargets.Common.Collector {
    [Serializable]
    public class WindowsArchivedEventLog : WindowsEventLogBase, IExportedEventLog {
        IEventLogExporter expoter;

        public string AccessPath { get; set; }
        public string LocalPath { get; set; }
        public string FileName => LocalPath;

        /// <summary>
        /// localPath defaults to filePath. AccessPath is what gets read and exported, while
        /// LocalPath is the file name exposed and moved by Rename. Any failure while counting or
        /// reading boundaries is rethrown as WindowsEventLogCorruptException carrying filePath.
        /// </summary>
        public WindowsArchivedEventLog(string filePath, string localPath = null) {
            AccessPath = filePath;
            LocalPath = localPath ?? filePath;
            // Null cursors are set first, so an empty file leaves both boundaries invalid, and
            // Export checks for that.
            Start = EventLogCursol.NullCursol;
            End = EventLogCursol.NullCursol;
            try {
                LineCount = GetLineCount(filePath);
                if (!IsEmpty()) {
                    Start = GetRecordLine(
                        EvtxLogHandle.Zero,
                        filePath,
                        null,
                        EventLogAPI.EventQueryFlags.QueryFilePath,
                        EventLogAPI.EvtSeekFlags.EvtSeekRelativeToFirst);
                    End = GetRecordLine(
                        EvtxLogHandle.Zero,
                        filePath,
                        null,
                        EventLogAPI.EventQueryFlags.QueryFilePath,
                        EventLogAPI.EvtSeekFlags.EvtSeekRelativeToLast);
                }
            } catch (Exception ex) {
                throw new WindowsEventLogCorruptException(filePath, ex);
            }
        }

        /// <summary>
        /// Returns this so the exporter can be chained onto the constructor call.
        /// </summary>
        public WindowsArchivedEventLog WithExporter(IEventLogExporter expoter) {
            this.expoter = expoter;
            return this;
        }

        public override ExportFileResultEnum Export(string exportFileName,
            EventLogSession session, EventLogCollectSetting setting, EventLogCursol lastPosition,
            out IExportedEventLog exportedEventLog) {
            exportedEventLog = NullExportedEventLog.GetInstance();
            // Only when both cursors are invalid: an empty file counts as success with nothing
            // exported, while records that exist but whose boundaries could not be read count as
            // failure.
            if (!this.Start.IsValid() && !End.IsValid()) {
                if (this.IsEmpty()) {
                    return ExportFileResultEnum.SuccessWithoutExportedFile;
                } else {
                    return ExportFileResultEnum.Fail;
                }
            }

            if (expoter == null) {
                // Without an exporter this still reports success, and the out value stays the null
                // placeholder.
                logger.Info("Expoter was not set.");
                return ExportFileResultEnum.SuccessWithoutExportedFile;
            }

            var param = new ExporterParam() {
                ExportFileName = exportFileName,
                Session = null,
                Setting = setting,
                AccessPath = AccessPath,
                ExportFlags = EventLogAPI.EventExportLogFlags.EvtExportLogFilePath,
                StartPosition = Start,
                EndPosition = End,
                LastPosition = lastPosition,
                LogName = setting.LogName
            };
            return expoter.Export(param, out exportedEventLog);
        }

        public void Rename(string newFileName) {
            // The move happens before the paths change, so if it throws, both paths still name the
            // old file.
            LoggedIO.MoveFile(LocalPath, newFileName);
            AccessPath = newFileName;
            LocalPath = newFileName;
        }

        public string ToPositionString() {
            // Formats as "first:last" record ids, for example "120:480".
            return $"{Start.EventRecordID}:{End.EventRecordID}";
        }
    }
}
