/*
 * Zips collected raw log files into a destination tree. Each target work directory under the
 * source folder maps to a same-named subfolder of the destination. Before any work, the
 * destination storage is checked. Per file, free space is watched, cancellation is checked and
 * progress is reported. Every file goes through Process, which copies already compressed files and
 * otherwise zips the file with any matching metadata attached. Source and output files are
 * recorded in an EncodeResult, and the sources can be deleted once done.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector {
    public class ZipEncoding : IZipEncoder, ITargetRawLogEncoder, ITaskContextAcceptable{
        readonly string collectedRawLogFolder;
        readonly string encodedRawLogFolder;
        readonly StorageCheckConfig storageConfig;
        readonly ITargetRawLogMetaDataProvidable metaDataProvider;
        /// <summary>
        /// Starts as a NullTaskContext, so cancellation and progress take effect only after
        /// SetTaskContext is called before Encode.
        /// </summary>
        ITaskContext taskContext;
        readonly IInternalLog logger;

        public bool AppendExtension { get; set; }

        ZipProcessor Processor { get; }

        public ZipEncoding(string srcFolder, string dstFolder, StorageCheckConfig config, string tempFolder, bool appendExtension, ITargetRawLogMetaDataProvidable metaDataProvider) {
            logger = InternalLog.GetLogger();
            this.collectedRawLogFolder = srcFolder;
            this.encodedRawLogFolder = dstFolder;
            this.storageConfig = config;
            this.AppendExtension = appendExtension;
            this.taskContext = new NullTaskContext();
            // A null provider is replaced, so EnumerateMetaData can be called without a null
            // check.
            this.metaDataProvider = metaDataProvider ?? new NullMetaDataProvidable();
            Processor = new ZipProcessor(logger, tempFolder);
        }

        public EncodeResult Encode() {
            // Default run: ".zip" extension, with source files deleted after encoding.
            return Encode(".zip", true);
        }

        public EncodeResult Encode(string outputExtention, bool deleteSourceFile) {
            var collectRes = new EncodeResult();
            try {
                logger.Info(">>> Start zip encoding.");

                // The destination folder is created first. Its storage is then checked, and an
                // Error level returns the still-empty result.
                LoggedIO.CheckAndCreateDirectory(encodedRawLogFolder);

                var storageChecker = new StorageWatcher(nameof(ZipEncoding) + "/OutputStorage", encodedRawLogFolder, storageConfig);

                var status = storageChecker.Watch();
                status.WriteCurrentErrorMessage(logger);
                if (status.CurrentLv == StorageStatusLv.Error) {
                    return collectRes; // Fail
                }


                // No target directories also yields the empty result. The finally block still logs
                // zero totals.
                string[] targetDirs = CollectorUtil.EnumerateTargetWorkDirectories(collectedRawLogFolder);
                if (targetDirs.Length == 0) {
                    logger.Info("No targets to encode under eLog dir {0}", collectedRawLogFolder);
                    return collectRes; // Fail
                }

                taskContext.ThrowIfCancelled();

                // Metadata is enumerated once and materialized, so each file's lookup reuses the
                // same list.
                var metaDataList = metaDataProvider.EnumerateMetaData().ToList();

                // The counter is shared across all target directories, so progress shows a running
                // file count over the whole run.
                int i = 0;
                foreach (var targetDir in targetDirs) {
                    var targetName = PathUtil.GetLastLevelDirectory(targetDir);
                    var dstCommonDirFullPath = Path.Combine(encodedRawLogFolder, targetName);
                    LoggedIO.CheckAndCreateDirectory(dstCommonDirFullPath);
                    collectRes.AddTargetDir(dstCommonDirFullPath);

                    // Only files directly in the target directory are taken; subfolders are not
                    // searched.
                    var targetRawFiles = Directory.GetFiles(targetDir);
                    foreach (string rawFile in targetRawFiles) {
                        // ストレージ使用率監視
                        storageChecker.WatchFreeSpaceAndNotify();

                        var rawFi = new FileInfo(rawFile);
                        // Only a file that still exists is recorded as a source and added to the
                        // raw size total.
                        if (rawFi.Exists) {
                            collectRes.AddEncodeSourceFile(rawFile);  
                        }

                        // Cancellation is checked before each file is processed. The exception
                        // leaves Encode after the finally block logs totals.
                        taskContext.ThrowIfCancelled();
                        taskContext.SetDetailedStatus(AppTextID.CollectTask圧縮中row,i++);

                        var encodeFile = Process(rawFi, dstCommonDirFullPath, metaDataList, outputExtention);
                        collectRes.AddEncodedFile(encodeFile);

                        // Short-circuit: with deleteSourceFile false, no deletion is attempted.
                        // The log line is written only when a file was actually removed.
                        if (deleteSourceFile && FileUtil.DeleteIfExists(rawFile)) {
                            InternalLog.GetLogger().Info("File was deleted. {0}", rawFile);
                        }
                    }
                }

                return collectRes;
            } finally {
                // Runs on every exit, including early returns and exceptions, so totals are always
                // logged.
                logger.Info("TotalCollectionSize(raw):{0}", collectRes.EncodeSourceFilesSize);
                logger.Info("TotalCollectionSize(zip):{0}", collectRes.EncodedFilesSize);
                logger.Info(">>> End zip encoding.");
            }
        }

        public SimpleFileInfo Process(FileInfo inputFile, string dstFolderPath, List<RawLogMetaData> metaDataList,
            string outputExtension) {
            // Compressed inputs are copied under their own name, and both outputExtension and
            // AppendExtension are ignored for them.
            CompressedType compressedType = ArchiverUtil.GetCompressedTypeEx(inputFile.FullName);
            if (compressedType.IsCompressed()) {
                var dstZipFilePath = Path.Combine(dstFolderPath, Path.GetFileName(inputFile.FullName));
                return Processor.BypassFile(inputFile, dstZipFilePath);
            }
            // For "app.log" with ".zip", AppendExtension false gives "app.zip" and true gives
            // "app.log.zip".
            var dstFilePath = !AppendExtension
                ? Path.Combine(dstFolderPath, (Path.GetFileNameWithoutExtension(inputFile.FullName) + outputExtension))
                : Path.Combine(dstFolderPath, (Path.GetFileName(inputFile.FullName) + outputExtension));
            return Processor.ProcessFile(inputFile, dstFilePath, metaDataList);
        }

        public void SetTaskContext(ITaskContext taskContext)
        {
            this.taskContext = taskContext;
        }
    }
}
