/*
 * Wraps a live event-log channel read through an EventLogSession. The constructor counts the
 * channel's records and queries all of them with "*" to read the first and last records into Start
 * and End. Export then chooses among erased, failed, unchanged, or a channel-path export request
 * passed to the exporter injected by WithExporter. The stored session is used only for these
 * constructor reads, while the export uses the session passed to Export.
 */
using System;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.LogTargets.Common.Collector {
    [Serializable]
    public class WindowsEventLogChannel : WindowsEventLogBase {
        readonly EventLogSession session;
        readonly string logPath;
        IEventLogExporter exporter;

        /// <summary>
        /// Any failure while counting or reading boundaries is rethrown as
        /// WindowsEventLogCorruptException carrying logPath.
        /// </summary>
        public WindowsEventLogChannel(string logPath, EventLogSession session) {
            this.session = session;
            this.logPath = logPath;
            Start = EventLogCursol.NullCursol;
            End = EventLogCursol.NullCursol;
            try {
                LineCount = GetLineCount(this.session, logPath);
                if (!IsEmpty()) {
                    Start = GetRecordLine(
                        this.session.Handle,
                        this.logPath,
                        "*",
                        EventLogAPI.EventQueryFlags.QueryChannelPath,
                        EventLogAPI.EvtSeekFlags.EvtSeekRelativeToFirst);
                    End = GetRecordLine(
                        this.session.Handle,
                        this.logPath,
                        "*",
                        EventLogAPI.EventQueryFlags.QueryChannelPath,
                        EventLogAPI.EvtSeekFlags.EvtSeekRelativeToLast);
                }
            } catch (Exception ex) {
                throw new WindowsEventLogCorruptException(logPath, ex);
            }
        }

        public WindowsEventLogChannel WithExporter(IEventLogExporter exporter) {
            this.exporter = exporter;
            return this;
        }

        public override ExportFileResultEnum Export(string exportFileName,
            EventLogSession session, EventLogCollectSetting setting, EventLogCursol lastPosition,
            out IExportedEventLog exportedEventLog) {
            exportedEventLog = NullExportedEventLog.GetInstance();
            if (!Start.IsValid() && !End.IsValid()) {
                if (IsEmpty()) {
                    // Unlike an archived file, an empty channel is reported as erased rather than
                    // as a plain success.
                    return ExportFileResultEnum.ChannelWasErased;
                } else {
                    return ExportFileResultEnum.Fail;
                }
            }

            // If the newest record's cursor equals the last exported position, nothing new has
            // arrived and no file is produced.
            if (End.Equals(lastPosition)) {
                return ExportFileResultEnum.SuccessWithoutExportedFile;
            }

            if (this.exporter == null) {
                logger.Info("Expoter was not set.");
                return ExportFileResultEnum.SuccessWithoutExportedFile;
            }

            var param = new ExporterParam() {
                ExportFileName = exportFileName,
                Session = session,
                Setting = setting,
                AccessPath = logPath,
                ExportFlags = EventLogAPI.EventExportLogFlags.EvtExportLogChannelPath,
                StartPosition = Start,
                EndPosition = End,
                LastPosition = lastPosition,
                LogName = setting.LogName
            };
            return this.exporter.Export(param, out exportedEventLog);
        }

        public string ToPositionString() {
            // Formats as "first:last" record ids, for example "7:93".
            return $"{Start.EventRecordID}:{End.EventRecordID}";
        }

    }
}
