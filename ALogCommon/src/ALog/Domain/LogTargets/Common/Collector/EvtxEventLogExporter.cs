/*
 * Exports event log records through the Win32 export call, using a query built from the collection
 * setting and the cursors in ExporterParam. A remote channel export first writes into the
 * directory that EventLogConfiguration reports for the log file. It then waits for the file to
 * appear over a UNC path built from the session's server and moves it to the requested name. Every
 * other export writes straight to that name. Both routes return Fail, success with an empty file,
 * or success, and hand back the exported log, or a null object when no file resulted.
 */
using System.IO;
using System.Threading;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Common.Auditor;
using Evt = ALog.Domain.Common.Win32.EventLogAPI;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class EvtxEventLogExporter : EventLogExporterBase, IEventLogExporter
    {
        /// <summary>
        /// The finally block logs the end even when an export throws.
        /// </summary>
        public ExportFileResultEnum Export(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            try
            {
                logger.Info(">>> Start exporting eventlog file file:{0} >> {1} ", param.AccessPath, param.ExportFileName);

                if (IsRemoteChannel(param.Session, param.ExportFlags))
                {
                    return ExportRemoteChannel(param, out exportedEventLog);
                }
                else
                {
                    return ExportLocal(param, out exportedEventLog);
                }
            }
            finally
            {
                logger.Info(">>> End exporting file {0}", param.ExportFileName);
            }
        }

        /// <summary>
        /// Applies the same validity check and query as the local route; only where the file lands
        /// and the wait-and-move afterwards differ.
        /// </summary>
        private ExportFileResultEnum ExportRemoteChannel(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            exportedEventLog = NullExportedEventLog.GetInstance();

            // 異なるドメイン間でのExportでは認証して取得しているため、そのままファイルに出力できなかった。
            // そのため、一時的DCLOG直下にファイルを保存してから移動する
            // 備考）
            // 閲覧権限のためにlogon認証した無名アカウントをつけて読み込もうとなると、なぜかTaskメソッドだとアクセスできな
            // かったため、できるかぎりドメイン情報込みでログオンでアクセス出来るように対策した。
            // (入力文字列をドメイン情報込みのパスからExportを試み失敗すると、ドメイン情報の無い無名サーバのパスに変換する)
            // http://msdn.microsoft.com/ja-jp/library/dd996926%28v=vs.85%29.aspx
            // http://msdn.microsoft.com/en-us/library/aa363654%28v=vs.85%29.aspx

            var eventLogConfiguration = new EventLogConfiguration(param.AccessPath, param.Session);

            // The temporary file keeps the target's file name but sits beside the log file on the
            // remote side. A null directory or file name becomes empty.
            var dclogDirectory = Path.GetDirectoryName(eventLogConfiguration.LogFilePath) ?? string.Empty;
            var remoteExportFileName = Path.Combine(dclogDirectory, Path.GetFileName(param.ExportFileName) ?? string.Empty);

            // オーバーフローなどで範囲が入れ替わっている場合はEXPORTに失敗する
            if (IsValidLog(param.StartPosition, param.EndPosition) == false)
            {
                return ExportFileResultEnum.Fail;
            }

            var strQuery = MakeQuery(param.Setting, param.StartPosition, param.LastPosition, param.EndPosition);
            logger.Info("Query for export :{0}", strQuery);
            using (new StopWatchUtil(logger, "call EventExportLog()"))
            {

                // A missing session passes the zero handle.
                var sessionHandle = (param.Session != null) ? param.Session.Handle : EvtxLogHandle.Zero;
                // Success is judged afterwards by whether the output file exists, not by this
                // call.
                Evt.EventExportLog(sessionHandle, param.AccessPath, strQuery, remoteExportFileName, param.ExportFlags);
            }

           
            // 完了待ちを入れる前に置換すると出力先にファイルが残っていない時があるため、一時ファイルを使用する
            var exportPath = CollectorUtil.ConstructUncPath(remoteExportFileName, param.Session.Server);
            // 完了待ちを入れる
            WaitForFileCreation(exportPath);

            // 出力先のファイルにログが取得できていれば、ログファイル(一時ファイル)を移動する
            if (FileUtil.Exists(exportPath))
            {
                // Session.Server was read above without a null check, which holds because
                // IsRemoteChannel sends only non-null sessions here. The file is moved before it
                // is opened, so the returned log points at the final location.
                LoggedIO.MoveFile(exportPath, param.ExportFileName, false);
                exportedEventLog = new WindowsArchivedEventLog(param.ExportFileName);
                // A file with zero lines still exists, so it gets its own result instead of Fail.
                if (exportedEventLog.LineCount == 0)
                {
                    return ExportFileResultEnum.SuccessButExportedFileWasEmpty;
                }
                else
                {
                    return ExportFileResultEnum.Success;
                }
            }
            else
            {
                return ExportFileResultEnum.Fail;
            }
        }

        /// <summary>
        /// イベントログのExportを行う
        /// </summary>
        /// <returns>Exportの結果を返す</returns>
        private ExportFileResultEnum ExportLocal(ExporterParam param, out IExportedEventLog exportedEventLog)
        {
            // This null object is what comes back on every path that ends without an output file.
            exportedEventLog = NullExportedEventLog.GetInstance();

            // オーバーフローなどで範囲が入れ替わっている場合はEXPORTに失敗する
            if (IsValidLog(param.StartPosition, param.EndPosition) == false)
            {
                return ExportFileResultEnum.Fail;
            }
            var strQuery = MakeQuery(param.Setting, param.StartPosition, param.LastPosition, param.EndPosition);
            logger.Info("Query for export :{0}", strQuery);

            using (new StopWatchUtil(logger, "call EventExportLog()"))
            {
                var sessionHandle = (param.Session != null) ? param.Session.Handle : EvtxLogHandle.Zero;
                Evt.EventExportLog(sessionHandle, param.AccessPath, strQuery, param.ExportFileName, param.ExportFlags);
            }
            if (FileUtil.Exists(param.ExportFileName))
            {
                exportedEventLog = new WindowsArchivedEventLog(param.ExportFileName);
                if (exportedEventLog.LineCount == 0)
                {
                    return ExportFileResultEnum.SuccessButExportedFileWasEmpty;
                }
                else
                {
                    return ExportFileResultEnum.Success;
                }
            }
            else
            {
                return ExportFileResultEnum.Fail;
            }
        }

        /// <summary>
        /// Polls up to 60 times at 500 ms, about 30 seconds at most, and returns silently on
        /// timeout. The caller's own existence check then gives Fail.
        /// </summary>
        private static void WaitForFileCreation(string remoteExportFileName)
        {
            // http://msdn.microsoft.com/en-us/library/windows/desktop/aa363648(v=vs.85).aspx
            FileInfo alogExport = new FileInfo(remoteExportFileName);

            for (int waitCount = 0; FileUtil.Exists(remoteExportFileName) == false && waitCount < 60; waitCount++)
            {
                Thread.Sleep(500);
            }
        }

        public string GetExtension()
        {
            return WindowsEventLogExportType.Evtx.GetExtentionName();
        }
    }
}
