/*
 * Measures collected raw logs instead of writing encoded output. Each file in each work
 * subdirectory of the source folder is zipped into the temp folder only to learn its compressed
 * size. Both sizes are added to an EncodeResult and logged, and the source file is then deleted.
 * Totals are logged in a finally block, so they appear even when cancellation or an error stops
 * the run. The task context starts as a null context, so SetTaskContext must be called before
 * Encode for cancellation to take effect.
 */
using System.IO;
using Ionic.Zip;
using ALog.Domain.Common;
using Ionic.Zlib;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class StatisticEncoding : ITargetRawLogEncoder, ITaskContextAcceptable
    {
        #region メンバ変数
        private readonly CompressionLevel compressionLevel;
        private readonly string collectedRawLogFolder;
        private readonly string encodedRawLogFolder;
        private readonly ITargetRawLogMetaDataProvidable metaDataProvider;

        private StorageCheckConfig storageConfig;
        private ITaskContext taskContext;
        private readonly IInternalLog logger;
        #endregion

        #region コンストラクタ
        public StatisticEncoding(string srcFolder, string dstFolder, StorageCheckConfig config
            , ITargetRawLogMetaDataProvidable metaDataProvider)
        {
            logger = InternalLog.GetLogger();

            collectedRawLogFolder = srcFolder;
            encodedRawLogFolder = dstFolder;

            storageConfig = config;

            // BestSpeed keeps the throwaway zip cheap, so reported zip sizes reflect fastest
            // compression.
            compressionLevel = CompressionLevel.BestSpeed;
            taskContext = new NullTaskContext();
            this.metaDataProvider = metaDataProvider;
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// 統計処理
        /// 
        /// 収集処理で生成されたファイルの圧縮前後のサイズを集計し、集計後のファイルを削除する
        /// </summary>
        /// <returns>集計結果</returns>
        public EncodeResult Encode()
        {
            var result = new EncodeResult();

            try {
                logger.Info(">>> Start statistic encoding.");

                LoggedIO.CheckAndCreateDirectory(encodedRawLogFolder, null);

                //収集対象ディレクトリを取得
                var workTargetDirs = CollectorUtil.EnumerateTargetWorkDirectories(collectedRawLogFolder);
                // With no work directories the empty result is returned, and the finally block
                // still logs zero totals.
                if (workTargetDirs.Length == 0) {
                    logger.Info("No targets to encode under eLog dir {0}", collectedRawLogFolder);
                    return result;
                }

                // コレクタワーク配下の配送準備対象ログ種別ディレクトリをループ
                foreach (var rawLogDir in workTargetDirs) {
                    // 配送準備対象ログ種別ディレクトリ内の配送準備完了済みログファイルをループ
                    foreach (var collectedLogFilePath in Directory.GetFiles(rawLogDir)) {
                        // 収集のキャンセル発生時、例外送出してエンコード処理中止
                        taskContext.ThrowIfCancelled();

                        // 配送準備対象ログファイルの統計情報取得
                        var srcFileInfo = new FileInfo(collectedLogFilePath);
                        // A file that disappeared after listing adds nothing to the statistics but
                        // still reaches the delete step below.
                        if (srcFileInfo.Exists) {
                            // 配送対象情報(配送前) の統計へ加算
                            result.AddEncodeSourceFile(new SimpleFileInfo { Path = collectedLogFilePath, Size = srcFileInfo.Length });
                            var encodedInfo = GetEncodedSize(collectedLogFilePath);  // ログファイル圧縮（zip）したときのファイルサイズ、パスを取得
                            // 配送対象情報(配送後) の統計へ加算
                            result.AddEncodedFile(encodedInfo);
                            // A size of 0 means zipping failed or produced no file, so only the
                            // raw size is logged.
                            if (encodedInfo.Size > 0) {
                                // 配送準備したファイルの圧縮（zip）前後のログファイルサイズ情報をログ出力
                                logger.Info("FileStats\tFile:{0}\tSize:{1}\tZipSize:{2}", collectedLogFilePath, srcFileInfo.Length, encodedInfo.Size);
                            }
                            else {
                                // 配送準備したファイルの圧縮（zip）前のログファイルサイズ情報のみ出力
                                logger.Info("FileStats\tFile:{0}\tSize:{1}", collectedLogFilePath, srcFileInfo.Length);
                            }
                        }

                        // ログ収集に伴う収集対象ファイル削除。
                        if (FileUtil.DeleteIfExists(collectedLogFilePath)) {
                            logger.Info("File was deleted. {0}", collectedLogFilePath);
                        }
                    }
                }

                return result;
            }
            finally {
                // 全ログの統計情報をログ出力
                logger.Info("TotalCollectionSize(raw):{0}", result.EncodeSourceFilesSize);
                logger.Info("TotalCollectionSize(zip):{0}", result.EncodedFilesSize);
                logger.Info(">>> End statistic encoding.");
            }
        }

        /// <summary>
        /// The zip is written to the temp folder under the input's base name with no extension. It
        /// is deleted in finally whether or not saving succeeded. Any exception returns the info
        /// with the path set and Size left at 0.
        /// </summary>
        public SimpleFileInfo GetEncodedSize(string inputFilePath)
        {
            var inputFileName = Path.GetFileNameWithoutExtension(Path.GetFileName(inputFilePath));
            var outputFilePath = Path.Combine(Path.GetTempPath(), inputFileName);
            var outPathInfo = new SimpleFileInfo { Path = outputFilePath };

            // 圧縮ファイルはサイズ計測のためだけに一時フォルダへ作成し、計測後に削除する
            try {
                using (var zip = new ZipFile(outputFilePath, System.Text.Encoding.UTF8)) {
                    zip.TempFileFolder = Path.GetTempPath();
                    zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                    zip.CompressionLevel = compressionLevel;

                    // A threshold of -1 turns off parallel deflate for every entry size.
                    zip.ParallelDeflateThreshold = -1;
                    // An empty directory path places the entry at the archive root.
                    var entry = zip.AddFile(inputFilePath, string.Empty);
                    zip.Save();
                    var outputFileInfo = new FileInfo(zip.Name);
                    if (outputFileInfo.Exists) {
                        outPathInfo.Size = outputFileInfo.Length;
                    }

                    return outPathInfo;
                }
            }
            catch {
                //圧縮に失敗した場合は、サイズを設定せずに返す
                return outPathInfo;
            }
            finally {
                FileUtil.DeleteIfExists(outputFilePath);
            }
        }

        /// <summary>
        /// Replaces the null context so that ThrowIfCancelled inside Encode sees real cancellation
        /// requests.
        /// </summary>
        public void SetTaskContext(ITaskContext taskContext)
        {
            this.taskContext = taskContext;
        }

        #endregion
    }
}
