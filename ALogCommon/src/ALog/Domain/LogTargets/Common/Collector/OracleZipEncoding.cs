/*
 * Zips Oracle trace files, each with its paired .ses file, from each work directory under the
 * source folder into a directory of the same name under the destination folder. A trace and a .ses
 * file pair when the .ses name starts with the trace name's first 19 characters, the length of
 * TRC_FILE_PREFIX. Source files, encoded files and target directories are gathered in an
 * EncodeResult that is returned on every normal exit. Sources, unpaired .ses files included, are
 * removed only when deleteSourceFile is set. ThrowIfCancelled is called once before the
 * directories and once per trace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using Ionic.Zip;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// Oracleトレース用のzip化クラス
    /// </summary>
    public class OracleZipEncoding : IZipEncoder
    {
        /// <summary>
        /// Only its length is used, as the number of leading name characters that tie a trace to
        /// its .ses file.
        /// </summary>
        private const string TRC_FILE_PREFIX = "YYYYMMDD-HHMMSS000-";
        private const string EXT_SES = ".ses";

        private readonly string collectedRawLogFolder;
        private readonly string encodedRawLogFolder;
        private readonly StorageCheckConfig storageConfig;
        private ITaskContext taskContext;
        private readonly IInternalLog logger;

        /// <summary>
        /// Created with the temp folder and shared by every file in a run.
        /// </summary>
        private ZipProcessor Processor { get; }

        public OracleZipEncoding(string srcFolder, string dstFolder, StorageCheckConfig config, string tempFolder)
        {
            logger = InternalLog.GetLogger();
            collectedRawLogFolder = srcFolder;
            encodedRawLogFolder = dstFolder;
            storageConfig = config;
            taskContext = new NullTaskContext();
            Processor = new ZipProcessor(logger, tempFolder);
        }

        /// <summary>
        /// Uses the .zip extension and deletes the sources.
        /// </summary>
        public EncodeResult Encode()
        {
            return Encode(".zip", true);
        }

        /// <summary>
        /// 圧縮対象をエンコードして出力先に配置する
        /// エンコード処理を実行する。
        /// </summary>
        /// <returns>変換結果。変換の総数など、</returns>
        /// <remarks>
        /// 対収集IPディレクトリ別に変換処理を行う。
        /// 
        /// フォルダ構造は下記のようになっている。
        /// 
        /// [logrootpath] ... 指定された変換元のルートパス
        /// + ----> 10.3.12.76 ... 対収集機器IPのフォルダ？
        ///     +　----' ... 収集機器によってフォルダ構造は違っていて、それはLogTargetSettingで指定されている。
        /// 
        /// このフォルダ構造の just before the last directory (ここまで＋一個前の階層)　がワークフォルダ(ティエンポラリ)配下にあり、
        /// 収集したログはこのワークフォルダにある。
        /// 
        /// ワークフォルダがバッティングする恐れがあるため、別スレッドで動かしてはいけないため、
        /// 変換処理用lockオブジェクトを持たせている。
        /// CAMSの収集部以外で、変換処理はその他余計なスレッドを作っていないため、スレッドのインスタンス内部で
        /// 同時実行されないことを保証している。
        /// </remarks>
        /// <exception cref="IOException">
        /// 入出力関係例外
        /// </exception>
        public EncodeResult Encode(string outputExtention, bool deleteSourceFile)
        {

            var r = new EncodeResult();
            try
            {
                logger.Info(">>> Start zip encoding.");

                // 変換結果を出力するフォルダがなければ作る。対収集IPディレクトリ別に作成する。
                LoggedIO.CheckAndCreateDirectory(encodedRawLogFolder);

                // 出力先のファイルストレージ監視
                var watcher = new StorageWatcher("OracleZipEncoding/OutputStorage", encodedRawLogFolder, this.storageConfig);
                var status = watcher.Watch();
                status.WriteCurrentErrorMessage(logger);
                // Only the Error level stops the run and returns the empty result; lesser levels
                // are logged and work goes on.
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
                this.taskContext.ThrowIfCancelled();
                int currentTargetCounter = 0;
                foreach (string wtfTempCategoryPath in targetDirs)
                {
                    string directoryName = PathUtil.GetLastLevelDirectory(wtfTempCategoryPath);
                    string wtfTempCategoryDstPath = Path.Combine(encodedRawLogFolder, directoryName);
                    LoggedIO.CheckAndCreateDirectory(wtfTempCategoryDstPath);
                    r.AddTargetDir(wtfTempCategoryDstPath);

                    // The directory is listed twice. Every file that EndsWithCI does not match
                    // against .ses counts as a trace, whatever its extension.
                    var trcFileList = DirectoryUtil.GetFiles(wtfTempCategoryPath, "*", SearchOption.TopDirectoryOnly).Where(f => f.EndsWithCI(EXT_SES) == false).ToArray();
                    var sesFileList = DirectoryUtil.GetFiles(wtfTempCategoryPath, "*", SearchOption.TopDirectoryOnly).Where(f => f.EndsWithCI(EXT_SES)).ToArray();

                    // One .ses can pair with several traces, so it may be added here more than
                    // once; Distinct below counts and deletes it once.
                    List<string> sesFilesProcessed = new List<string>();

                    foreach (var srcPath in trcFileList)
                    {
                        // 圧縮処理の前にアーカイブファイル格納先のストレージを監視、監視対象のストレージに空きがなければ通知する。
                        watcher.WatchFreeSpaceAndNotify();

                        //-- プレフィックスを除いて一致したものが対になるもの。
                        string fn = Path.GetFileName(srcPath);
                        // For a name like 20200101-120000000-db.trc the prefix is
                        // 20200101-120000000-. A name shorter than 19 characters makes Substring
                        // throw.
                        string prefix = fn.Substring(0, TRC_FILE_PREFIX.Length);
                        string srcSesFile = sesFileList.FirstOrDefault(f => Path.GetFileName(f).StartsWith(prefix));
                        // A trace with no matching .ses aborts the whole run with
                        // FileNotFoundException, naming the trace in Data under Kind. Earlier
                        // traces are already zipped and, with deleteSourceFile, already deleted.
                        if (srcSesFile == null) { throw new FileNotFoundException() { Data = { { "Kind", "SesFile of " + fn } } }; }

                        var src = new FileInfo(srcPath);
                        // The trace counts as a source only if it exists, and its .ses is queued
                        // for counting under the same rule.
                        if (src.Exists)
                        {
                            r.AddEncodeSourceFile(srcPath);
                        }
                        var srcSes = new FileInfo(srcSesFile);
                        if (srcSes.Exists)
                        {
                            sesFilesProcessed.Add(srcSesFile);
                        }

                        this.taskContext.ThrowIfCancelled();
                        // The counter runs across all directories, so the status number keeps
                        // growing.
                        this.taskContext.SetDetailedStatus(AppTextID.INFO_05_5002_EncqueingTargets64xIIIoObRecordsInLogFile_longsize_02xIIIS, currentTargetCounter++);

                        //*.trcファイルに対しては、末尾のtrc抜きのファイル名.zipにして、zip化した上で固定のファイル名で添付する。
                        var dstPath = Path.Combine(wtfTempCategoryDstPath, Path.GetFileNameWithoutExtension(src.FullName) + outputExtention);
                        // The output name is the trace name minus its last extension plus
                        // outputExtention, so a.trc becomes a.zip. The .ses file goes in the list
                        // argument.
                        var dst = Processor.ProcessFile(src, dstPath, null, new List<FileInfo> { srcSes });
                        r.AddEncodedFile(dst);
                        //オリジナルファイルは削除する。
                        if (deleteSourceFile)
                        {
                            if (FileUtil.DeleteIfExists(srcPath)) { InternalLog.GetLogger().Info("File was deleted. {0}", srcPath); }
                        }
                    }

                    //-- EncodeSourceFilesSizeの集計のためにsrcPathを足す。
                    foreach (var srcPath in sesFilesProcessed.Distinct())
                    {
                        // Paired .ses files add to the source size only here, once each, after
                        // every trace of the directory is done.
                        r.AddEncodeSourceFile(srcPath);
                        //オリジナルファイルは削除する。
                        if (deleteSourceFile)
                        {
                            if (FileUtil.DeleteIfExists(srcPath)) { InternalLog.GetLogger().Info("File was deleted. {0}", srcPath); }
                        }
                    }

                    //掃いてないsesを削除する
                    foreach (var each in sesFileList)
                    {
                        // Deletes every .ses in the directory, paired or not, when
                        // deleteSourceFile is set. The paired ones were already deleted just
                        // above, so DeleteIfExists finds them absent.
                        if (deleteSourceFile)
                        {
                            if (FileUtil.DeleteIfExists(each)) { InternalLog.GetLogger().Info("File was deleted. {0}", each); }
                        }
                    }
                }
                return r;
            }
            finally
            {
                // Logged in finally so both totals appear even after a cancellation or a missing
                // .ses.
                logger.Info("TotalCollectionSize(raw):{0}", r.EncodeSourceFilesSize);
                logger.Info("TotalCollectionSize(zip):{0}", r.EncodedFilesSize);
                logger.Info(">>> End zip encoding.");
            }
        }

        public void SetTaskContext(ITaskContext taskContext)
        {
            this.taskContext = taskContext;
        }
    }
}
