/*
 * Copies encoded log files from each work directory found under a source folder into a same-named
 * subfolder of a backup folder, and has a FileDeleter prune that backup folder by the given
 * timespan. Backup first ensures the backup folder exists and checks its free space through
 * TargetStorage, and returns early if that check reports an error. It then copies each matching
 * file unless IsSameFile says the backup already matches, and records every copied path in the
 * returned BackupResult. File enumeration and the deleter use the same extension pattern.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
namespace ALog.Domain.LogTargets.Common.Collector
{
    public class RawLogRemoteBackup : ITargetRawLogRemoteBackup
    {
        private string backupFolder { get; set; }
        private string encodedFolder { get; set; }
        private IInternalLog logger { get; set; }
        private string targetExtension { get; set; }
        private StorageCheckConfig storageCheck { get; set; }
        private FileDeleter deleter { get; set; }

        /// <summary>
        /// Used as a search pattern when no extension is passed, so both enumeration and deletion
        /// then match zip files.
        /// </summary>
        private readonly string defaultFileExtension = "*.zip";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="encodedFolder">バックアップ対象フォルダ</param>
        /// <param name="backupFolder">バックアップ先フォルダ</param>
        public RawLogRemoteBackup(
            string encodedFolder, string backupFolder, ProcessTimeSpan timeSpan,
            StorageCheckConfig storageCheck, string fileExtension = null)
        {
            this.logger = InternalLog.GetLogger();
            this.encodedFolder = encodedFolder;
            this.targetExtension = fileExtension ?? defaultFileExtension;

            this.backupFolder = backupFolder;
            this.storageCheck = storageCheck;

            // The deleter works on the backup folder, not the encoded folder, with the same
            // pattern as the copy.
            this.deleter = new FileDeleter(backupFolder, this.targetExtension, timeSpan);
        }

        /// <summary>
        /// バックアップ処理
        /// </summary>
        public BackupResult Backup()
        {
            BackupResult result = new BackupResult();
            try
            {
                logger.Info(">>> Start backup raw log files.");

                LoggedIO.CheckAndCreateDirectory(this.backupFolder);

                // 保存先の空き容量の確認
                var destCheck = new TargetStorage(this.storageCheck, this.backupFolder);
                if (destCheck.Check("RawLogRemoteBackup/BackupStorage").IsError())
                {
                    logger.Info("Backup storage was insufficient. Backup was cancelled. : {0}", this.backupFolder);
                    // ProcessResult is never set to true on this path, and the finally block still
                    // logs the end.
                    return result;
                }

                // 対象のディレクトリ群を走査
                foreach (var inputDir in CollectorUtil.EnumerateTargetWorkDirectories(this.encodedFolder))
                {
                    if (!Directory.Exists(inputDir))
                    {
                        logger.Info("Input directory does not exists. Backup skipped. {0}", inputDir);
                        continue;
                    }

                    // ディレクトリのファイルを一通り確認
                    var baseName = Path.GetFileName(inputDir);
                    // For an input directory ending in abc, destDir is backupFolder/abc, which
                    // keeps one backup subfolder per work directory.
                    var destDir = Path.Combine(this.backupFolder, baseName);
                    LoggedIO.CheckAndCreateDirectory(destDir);
                    foreach (var encodedFile in EnumerateFiles(inputDir, this.targetExtension))
                    {
                        // Only the file name is kept, so a file found at abc/sub/a.zip is copied
                        // to backupFolder/abc/a.zip.
                        var fileName = Path.GetFileName(encodedFile);

                        var backupFilePath = Path.Combine(destDir, fileName);

                        //────────────────────────────────────────
                        // 別ストレージへ保存
                        //────────────────────────────────────────
                        if (!CollectorUtil.IsSameFile(encodedFile, backupFilePath))
                        {
                            FileUtil.Copy(encodedFile, backupFilePath, true, 1, 3);

                            result.SavedList.Add(backupFilePath);
                            logger.Info("File was backuped. {0} >> {1}", encodedFile, backupFilePath);
                        }
                        else
                        {
                            logger.Info("File was already backuped. {0}", backupFilePath);
                        }
                    }

                    //────────────────────────────────────────
                    // エンコード済ファイルの整理
                    //────────────────────────────────────────
                    deleter.DeleteExpiredFiles();
                }

                // This is reached only after all directories have been processed; by then
                // DeleteExpiredFiles has run once for each input directory that existed.
                result.ProcessResult = true;
                return result;
            }
            catch (Exception ex)
            {
                // The exception is rethrown, so callers receive the exception rather than this
                // result object.
                result.ProcessResult = false;

                logger.Info("Fail to backup raw log files. reason:{0}", ex.Message);
                throw;
            }
            finally
            {
                logger.Info(">>> End backup raw log files.");
            }
        }

        private IEnumerable<string> EnumerateFiles(string targetDir, string extension)
        {
            try
            {
                // AllDirectories makes files in nested folders of the work directory part of the
                // backup.
                return DirectoryUtil.GetFiles(targetDir, extension, SearchOption.AllDirectories);
            }
            catch(Exception ex)
            {
                // The directory is passed to AddData under this key, and the bare throw then
                // rethrows with the original stack trace.
                ex.AddData("EnumerateZipFileDir", targetDir);

                throw;
            }
        }
    }
}
