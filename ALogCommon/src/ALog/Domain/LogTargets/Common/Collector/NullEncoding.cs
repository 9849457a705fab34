/*
 * Passes collected logs on without encoding them. Each file in each work directory under the
 * source folder is moved into a directory of the same name under the destination folder. Every
 * moved file is recorded as both a source file and an encoded file. Output storage is checked once
 * before anything moves and its free space again before each file. Progress goes to the task
 * context, which does nothing until SetTaskContext supplies one.
 */
using System.IO;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class NullEncoding : ITargetRawLogEncoder, ITaskContextAcceptable
    {
        private readonly string collectedRawLogFolder;
        private readonly string encodedRawLogFolder;
        private readonly StorageCheckConfig storageConfig;
        private ITaskContext taskContext;
        private readonly IInternalLog logger;

        public NullEncoding(string srcFolder, string dstFolder, StorageCheckConfig config)
        {
            logger = InternalLog.GetLogger();
            collectedRawLogFolder = srcFolder;
            encodedRawLogFolder = dstFolder;
            storageConfig = config;
            taskContext = new NullTaskContext();
        }

        /// <summary>
        /// Returns the result built so far on every exit. A storage error or no work directories
        /// therefore yields an empty result, not an exception.
        /// </summary>
        public EncodeResult Encode()
        {
            var r = new EncodeResult();
            try
            {
                logger.Info(">>> Start null encoding.");

                // 変換結果を出力するフォルダがなければ作る。対収集IPディレクトリ別に作成する。
                LoggedIO.CheckAndCreateDirectory(encodedRawLogFolder);

                // 出力先のファイルストレージ監視
                var watcher = new StorageWatcher("NullEncoding/OutputStorage", encodedRawLogFolder, this.storageConfig);
                var status = watcher.Watch();
                status.WriteCurrentErrorMessage(logger);
                // Only the Error level stops the run; lesser levels are logged and processing
                // continues.
                if (status.CurrentLv == StorageStatusLv.Error)
                {
                    return r;
                }

                var targetDirs = CollectorUtil.EnumerateTargetWorkDirectories(collectedRawLogFolder);
                if (targetDirs.Length == 0)
                {
                    logger.Info("No targets to encode under eLog dir {0}", collectedRawLogFolder);
                    return r;
                }
                // Counts files across all directories, so the status number keeps rising from one
                // directory to the next.
                int currentTargetCounter = 0;
                foreach (string wtfTempCategoryPath in targetDirs)
                {
                    string directoryName = PathUtil.GetLastLevelDirectory(wtfTempCategoryPath);
                    string wtfTempCategoryDstPath = Path.Combine(encodedRawLogFolder, directoryName);
                    LoggedIO.CheckAndCreateDirectory(wtfTempCategoryDstPath);
                    r.AddTargetDir(wtfTempCategoryDstPath);
                    var fileArray = Directory.GetFiles(wtfTempCategoryPath);

                    foreach (var srcPath in fileArray)
                    {
                        // 圧縮処理の前にアーカイブファイル格納先のストレージを監視、監視対象のストレージに空きがなければ通知する。
                        watcher.WatchFreeSpaceAndNotify();

                        var src = new FileInfo(srcPath);
                        var srcInfo = new SimpleFileInfo { Path = srcPath };
                        // A file that is gone by this point keeps the default size.
                        if (src.Exists)
                        {
                            srcInfo.Size = src.Length;
                        }
                        this.taskContext.SetDetailedStatus(AppTextID.INFO_05_5002_EncqueingTargets64xIIIoObRecordsInLogFile_longsize_02xIIIS, currentTargetCounter++);

                        string dst = Path.Combine(wtfTempCategoryDstPath, Path.GetFileName(srcPath));
                        // When the destination already holds a file of the same name, nothing is
                        // moved or recorded, yet the source is still deleted below.
                        if (FileUtil.Exists(dst) == false)
                        {
                            FileUtil.Move(srcPath, dst);
                            r.AddEncodeSourceFile(srcInfo);
                            r.AddEncodedFile(new SimpleFileInfo { Path = dst, Size = srcInfo.Size });
                            InternalLog.GetLogger().Info("Log file was moved. {0} >> {1}\tSize:{2}", srcPath, dst, srcInfo.Size);
                        }

                        // This delete matters only in the skipped case. After a move the source
                        // path no longer exists, so nothing is logged.
                        if (FileUtil.DeleteIfExists(srcPath))
                        {
                            InternalLog.GetLogger().Info("File was deleted. {0}", srcPath);
                        }
                    }
                }
                return r;
            }
            finally
            {
                // Logged in finally so the total appears even when the run throws.
                logger.Info("TotalCollectionSize:{0}", r.EncodeSourceFilesSize);
                logger.Info(">>> End null encoding.");
            }
        }

        public void SetTaskContext(ITaskContext taskContext)
        {
            this.taskContext = taskContext;
        }
    }
}
