/*
 * Collects local Windows event logs into one folder per configured log under elogPath and reports
 * those folders in a CollectResult. Collect opens one EventLogSession and checks free space on the
 * output storage. Then, for each log, it loads the last-read status and has a CollectorManager
 * export, divide and clean that log. It persists the updated status before moving to the next log.
 * Status is read and written through short-lived units of work from the injected factory, and the
 * task context set via SetTaskContext lets the loop stop between logs.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Common.Collector;
using System;
using System.Data;
using System.IO;

namespace ALog.Domain.LogTargets.Windows.Collector {
    public class WindowsLocalRawLogCollector : ITargetRawLogCollector, ITaskContextAcceptable {

        private readonly WindowsLogTargetConfig config;
        private readonly IInternalLog logger;
        private readonly string elogPath;

        private readonly IUnitOfWorkFactory collectStatusUowFactory;

        /// <summary>
        /// Defaults to a NullTaskContext so Collect still runs when SetTaskContext is never called.
        /// </summary>
        private ITaskContext TaskContext { get; set; } = new NullTaskContext();

        public WindowsLocalRawLogCollector(WindowsLogTargetConfig config, string elogPath,
            IUnitOfWorkFactory collectStatusUowFactory) {
            this.logger = InternalLog.GetLogger();
            this.config = config;
            this.elogPath = elogPath;
            this.collectStatusUowFactory = collectStatusUowFactory;
        }

        public CollectResult Collect() {
            // The finally block logs the end message on every exit path, including the early
            // storage return and rethrown exceptions.
            try {
                logger.Info(">>> Start collecting raw log on {0} (as {1})", config.ConnectName, config.AccountFullName);
                // Event Logは一度開けばずっと使いまわす
                using (var session = new EventLogSession()) {

                    var result = new CollectResult();

                    // 収集した結果を保存するフォルダを作成
                    LoggedIO.CheckAndCreateDirectory(elogPath);

                    var outputStorageWatcher = new StorageWatcher("WindwosLocalCollector/OutputStrage", elogPath, this.config.RemainStorageCheck);
                    var currentStatus = outputStorageWatcher.Watch();
                    currentStatus.WriteCurrentErrorMessage(logger);
                    // Only the error level stops collection, returning an empty result; lower
                    // levels just have their message written above.
                    if (currentStatus.CurrentLv == StorageStatusLv.Error) {
                        return result;
                    }

                    foreach (var setting in config.EnumerateEventLogCollectSettings()) {
                        // Cancellation is checked only between logs, so a log already being
                        // exported, divided and cleaned is finished first.
                        TaskContext.ThrowIfCancelled();
                        try {
                            // 前回の収集状況を取得する

                            var collectionStatus = GetCollectionStatus();
                            // The status is reloaded on every iteration, so each log reads what
                            // the previous iteration just saved.
                            var lastReadStatus = collectionStatus.GetLastReadStatus(setting.LogName);

                            // The manager starts from lastReadStatus. Its CurrentStatus is saved
                            // right after export and before DivideLog and Clean, so a failure in
                            // those later steps does not lose the new read position.
                            var manager = new CollectorManager(setting, config.TaskId, config.ID, config.Name,
                                session, lastReadStatus, null, outputStorageWatcher);

                            // The log name becomes a folder name, so it is escaped first.
                            var escapedLogName = ALog.Domain.Common.Utilities.PathUtil.EscapeFileName(setting.LogName);
                            var jobOutputDir = Path.Combine(elogPath, escapedLogName);
                            LoggedIO.CheckAndCreateDirectory(jobOutputDir);
                            // The start time is taken before export so the recorded window covers
                            // export, division and cleaning of this folder.
                            var dirStartTime = DateTime.Now;
                            // 全てのログファイルエクスポートを実行

                            manager.ExportLog(jobOutputDir);
                            // 更新した収集状況を取得する
                            collectionStatus.UpdateLastReadStatus(manager.CurrentStatus, logger);

                            // 更新した状態をすぐに保存
                            SaveCollectionStatus(collectionStatus);
                            // 取得したログファイルを分割する
                            manager.DivideLog(jobOutputDir);
                            // 古くなったRaw logを削除する
                            manager.Clean(config.ArchivedRawLogRetentionPeriod, "WindowsLocalCollector");
                            // 収集・分割したログファイル出力フォルダを記録
                            result.AddTargetFolder(jobOutputDir, dirStartTime, DateTime.Now);

                            // このタイミングで入力saved-eventlog側ストレージ残量警告。
                            TargetStorage ts = new TargetStorage(config.RemainStorageCheck, manager.EventLogSavedDir);
                            var tsresult = ts.Check("WindowsLocalCollector/SourceStorage");
                            
                            // A shortfall on the source storage is only logged; collection
                            // continues with the next log.
                            if (tsresult.IsError()) {
                                logger.Info("Source storage was insufficient. :{0} {1}", new object[] { setting.LogName, manager.EventLogSavedDir });
                            }
                        } catch (Exception ex) {
                            // The log name, connection and account are attached to the exception,
                            // and the rethrow keeps the original stack. One failing log aborts all
                            // remaining logs.
                            ex.Data.Add("RawLogType", setting.LogName);
                            ex.Data.Add("ConnectionName", config.ConnectName);
                            ex.Data.Add("AccountFullName", config.AccountFullName);
                            throw;
                        }

                    }

                    return result;

                }
            } finally {
                logger.Info(">>> End collecting raw log on {0} (as {1})", config.ConnectName, config.AccountFullName);
            }

        }

        /// <summary>
        /// Replaces the default context; it must be set before Collect for cancellation to be
        /// observed.
        /// </summary>
        public void SetTaskContext(ITaskContext taskContext) {
            this.TaskContext = taskContext;
        }

        private WindowsLogCollectionStatus GetCollectionStatus() {
            // A read-only unit of work, disposed without a commit once the status has been
            // fetched.
            using (IUnitOfWork uow = collectStatusUowFactory.Create(IsolationLevel.ReadCommitted)) {
                return uow.GetRepository<ILogCollectionStatusRepository<WindowsLogCollectionStatus>>().FindCollectionStatus();
            }
        }

        private void SaveCollectionStatus(WindowsLogCollectionStatus status) {
            // Each save uses its own unit of work and commits it, so every log's status is stored
            // independently of later logs in the loop.
            using (IUnitOfWork uow = collectStatusUowFactory.Create(IsolationLevel.ReadCommitted)) {
                ILogCollectionStatusRepository<WindowsLogCollectionStatus> repo = uow.GetRepository<ILogCollectionStatusRepository<WindowsLogCollectionStatus>>();
                repo.StoreStatus(status);
                uow.Commit();
            }
        }


    }

}
