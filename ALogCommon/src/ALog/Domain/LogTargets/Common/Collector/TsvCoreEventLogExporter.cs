/*
 * Exports core Windows event logs as tab-separated lines. For a live channel, the log is first
 * dumped to an intermediate file through EvtxEventLogExporter; that file is then reopened as a
 * backup log and read over the dump's own start and end positions. Archived files are read
 * directly with a query built from the collect setting. Both paths end in ExportTsvFromEvtxFile,
 * which returns the output path, cursors and line count as a WindowsEventLogTsv. The intermediate
 * dump is deleted in a finally block.
 */
using System;

using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using System.Text;
using System.IO;
using System.ComponentModel;
using ALog.Domain.Common;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class TsvCoreEventLogExporter : EventLogExporterBase, IEventLogExporter
    {
        public ExportFileResultEnum Export(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            logger.Info(">>> Start exporting TSV :{0} >> {1} ", param.AccessPath, param.ExportFileName);
            exportedEventLog = NullExportedEventLog.GetInstance();

            // Invalid positions return Fail, leaving exportedEventLog as the null instance.
            if (!IsValidLog(param.StartPosition, param.EndPosition)) {
                return ExportFileResultEnum.Fail;
            }

            // Channel access means the live log; anything else is treated as a path to a saved log
            // file.
            if ((param.IsChannelAccess())) {
                return ExportCurrentLog(param, out exportedEventLog);
            }

            return ExportArchivedLog(param, out exportedEventLog);
        }

        private ExportFileResultEnum ExportCurrentLog(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            exportedEventLog = NullExportedEventLog.GetInstance();

            // 現行イベントログをダンプする
            var newParam = new ExporterParam(param);
            // The dump sits beside the requested output with the same base name and an
            // .intermidiate_tmp extension, so the final TSV name stays free for the second pass.
            newParam.ExportFileName = Path.Combine(Path.GetDirectoryName(newParam.ExportFileName) ?? string.Empty, Path.GetFileNameWithoutExtension(newParam.ExportFileName) + ".intermidiate_tmp");

            try {
                IExportedEventLog intermidiateLog;
                var result = DumpCurrentEventLog(newParam, out intermidiateLog);
                // A failed or empty dump ends the export here. An empty dump is reported as
                // success without a file, so callers do not look for a TSV.
                if (result.IsExportFileFail() || !result.HasExportFileResult()) {
                    if (result == ExportFileResultEnum.SuccessButExportedFileWasEmpty) {
                        result = ExportFileResultEnum.SuccessWithoutExportedFile;
                    }
                    return result;
                }

                // ダンプしたファイルから、収集対象を再度取得する
                param.AccessPath = newParam.ExportFileName;
                param.ExportFlags = EventLogAPI.EventExportLogFlags.EvtExportLogFilePath;
                param.StartPosition = intermidiateLog.Start;
                param.EndPosition = intermidiateLog.End;

                // Both query arguments are null here, unlike the archived path, which builds its
                // query from the collect setting and positions.
                var query = new EventLogQueryGenerator((List<EventLogProviderValue>)null, (EventRecordIDRange)null);
                var queryObject = query.QueryObject;
                logger.Info("Query:{0}", queryObject.ToDebugString());
                return ExportTsvFromEvtxFile(param, queryObject, out exportedEventLog);
            }
            finally {
                // ダンプしたファイルを削除する
                if (!string.IsNullOrEmpty(newParam.ExportFileName)) {
                    FileUtil.Delete(newParam.ExportFileName, 1, 3);
                    logger.Info("File was deleted. {0}", newParam.ExportFileName);
                }
            }
        }

        private ExportFileResultEnum ExportArchivedLog(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            var query = MakeQueryObject(
                AdjustCollectSettingForTSVArchiveLog(param.Setting),
                param.StartPosition, param.LastPosition, param.EndPosition);
            logger.Info("Query:{0}", query.ToDebugString());
            return ExportTsvFromEvtxFile(param, query, out exportedEventLog);
        }

        private EventLogCollectSetting AdjustCollectSettingForTSVArchiveLog(EventLogCollectSetting param)
        {
            // EXEファイルのバージョン情報はアーカイブログから取得することはできないので、
            // これらはRegistryから取得する。そのため、ProviderKind.Versionを記録できるように調整する。
            var valueToBeOverrided = param.LogProviderValues
                .Select(pv => pv.ProviderKind == EventLogProviderKind.ExeVersionInfo ?
                        new EventLogProviderValue(EventLogProviderKind.Version, new List<int>(pv.EventIds), pv.ValueType)
                        : pv
                ).ToList();
            return new EventLogCollectSetting(param.LogName, valueToBeOverrided, param.Expoter);
        }

        private ExportFileResultEnum ExportTsvFromEvtxFile(ExporterParam param, EventQueryObject query, out IExportedEventLog exportedEventLog)
        {
            exportedEventLog = NullExportedEventLog.GetInstance();

            using (new StopWatchUtil(StopWatchUtil.DisplayLevel.Debug, logger, "EventLogExport")) {
                using (var readLogHandle = EventLogAPI.OpenBackupEventLog(null, param.AccessPath)) {
                    // A backup log that cannot be opened returns Fail before any output file is
                    // created.
                    if (readLogHandle.IsInvalid) {
                        return ExportFileResultEnum.Fail;
                    }
                    var exParam = new CoreTsvExporterParam {
                        ExportFileName = param.ExportFileName,
                        ServerName = param.Session != null ? param.Session.Server : string.Empty,
                        StartPosition = param.StartPosition,
                        EndPosition = param.EndPosition,
                        lineCount = 0,
                    };

                    const int ERROR_HANDLE_EOF = 0x26;
                    const int ERROR_SUCCESS = 0x0;
                    var errorCode = ExportTsvEventLogHandle(readLogHandle, query, param, ref exParam);

                    // End-of-file (0x26) and success are both normal ends of reading; any other
                    // code is raised as a Win32Exception.
                    if ((errorCode != (ErrorCode)ERROR_HANDLE_EOF) &&
                            (errorCode != (ErrorCode)ERROR_SUCCESS)) {
                        throw new Win32Exception((int)errorCode);
                    }
                    exportedEventLog = new WindowsEventLogTsv(param.ExportFileName, exParam.StartPosition, exParam.EndPosition, exParam.lineCount);
                    // A TSV with no written lines is reported as SuccessButExportedFileWasEmpty so
                    // the caller can tell it apart from a file with content.
                    if (exportedEventLog.LineCount == 0) {
                        return ExportFileResultEnum.SuccessButExportedFileWasEmpty;
                    }
                    return ExportFileResultEnum.Success;
                }
            }
        }

        private ExportFileResultEnum DumpCurrentEventLog(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            try {
                using (new StopWatchUtil(StopWatchUtil.DisplayLevel.Debug, logger, "Intermidiate current log exporting.")) {
                    var exporter = new EvtxEventLogExporter();
                    return exporter.Export(param, out exportedEventLog);
                }
            }
            catch (Exception) {
                // A partly written dump is deleted before rethrowing. ExportCurrentLog's finally
                // block then deletes the same path again.
                FileUtil.Delete(param.ExportFileName, 1, 3);
                logger.Info("File was deleted. {0}", param.ExportFileName);
                throw;
            }
        }

        private static ErrorCode ExportTsvEventLogHandle(EvtLogHandle handle, EventQueryObject query
            , ExporterParam inParam, ref CoreTsvExporterParam outParam)
        {
            // The export file is overwritten with UTF-8 text.
            using (var fs = new StreamWriter(inParam.ExportFileName, false, Encoding.UTF8)) {
                var logger = InternalLog.GetLogger();

                //ログ収集完了済みのイベントを避ける。
                long recordID = (long)inParam.StartPosition.EventRecordID;
                var oldestRecordNumber = EventLogAPI.GetOldestRecordNumber(handle);

                var startRecord = EventLogBuffer.NullEventLogRecord;
                var endRecord = EventLogBuffer.NullEventLogRecord;

                // When the query reads from the middle, reading starts at the oldest record in the
                // file plus the query start's offset from the start cursor's record ID; otherwise
                // it starts at the oldest record. Example: query start 150, start cursor ID 100
                // and oldest record 1 give readStart 51.
                var readStart = (query.DoesReadInMiddle)
                    ? (uint)((long)query.StartPosition - recordID + (long)oldestRecordNumber)
                    : oldestRecordNumber;

                // Only records the query selects are written and counted. The first and last
                // enumerated records are tracked whether or not they were selected, and are only
                // used for the log line below.
                foreach (var line in EventLogAPI.EnumerateEvtEventLog(handle, readStart)) {
                    if (query.FindEventID(line.SourceName, line.EventID)) {
                        WriteLine(fs, line);
                        outParam.lineCount++;
                    }
                    if (startRecord.Equals(EventLogBuffer.NullEventLogRecord)) {
                        startRecord = line;
                    }
                    endRecord = line;
                }

                outParam.ExportFileName = inParam.ExportFileName;

                var LastExportedEventLogCursol = new EventLogCursol(inParam.LastPosition); // 前回収集終了位置
                LastExportedEventLogCursol.EventRecordID++;                                // 前回収集終了位置の次の値
                outParam.StartPosition = (query.DoesReadInMiddle)                          // 途中から読み込んだ場合は、前回の次の位置を使用
                    ? LastExportedEventLogCursol
                    : inParam.StartPosition;                                               // それ以外は、指定された開始位置を新しい開始位置とする
                outParam.EndPosition = inParam.EndPosition;

                logger.Info("RecordNumber in evt format [Start:{0}][End:{1}]", startRecord.RecordNumber, endRecord.RecordNumber);

                return ErrorCode.Success;
            }
        }

        /// <summary>
        /// 一行を書き出す　
        /// 
        /// **TSV一行の仕様**
        ///    　「出力日時」＋「プロバイダ名」＋「KW」＋「LV」+「EventID」+「コンピュータ名」+「詳細」
        /// </summary>
        private static void WriteLine(StreamWriter streamWriter, EventLogAPI.EventLogRecord line)
        {
            // TimeGenerated is seconds since the Unix epoch in UTC; it is written as local time in
            // sortable s format. LV is always 0 and the keyword is written as sixteen hex digits.
            streamWriter.WriteLine(
                "TM:{0}\tPV:{1}\tKW:0x{2:X16}\tLV:0\tED:{3}\tCP:{4}\tDT:{5}",
                new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                    .AddSeconds(line.TimeGenerated)
                    .ToLocalTime()
                    .ToString("s"),
                line.SourceName,
                line.Keyword,
                line.EventID,
                line.ComputerName,
                line.DetailedItems.ToLongString());
        }
        public string GetExtension()
        {
            // Uses the same TSV extension as TsvEventLogExporter.
            return LogCollectionTypeEnumExtention.GetExtentionName(
                WindowsEventLogExportType.Tsv);
        }
    }
}
