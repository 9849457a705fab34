/*
 * Deletes files under a directory tree whose last write time lies outside a configured
 * ProcessTimeSpan. DeleteExpiredFiles first gathers every matching file from all subdirectories
 * and only then deletes the gathered list. Any exception is annotated with the file being handled
 * and the span settings, then rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class FileDeleter
    {
        private string targetDir;
        private string searchPattern;
        /// <summary>
        /// A span of type NotProcess turns deletion off entirely.
        /// </summary>
        private ProcessTimeSpan deletionSpan;

        public FileDeleter(string targetDir, string searchPattern, ProcessTimeSpan deletionSpan)
        {
            this.targetDir = targetDir;
            this.searchPattern = searchPattern;
            this.deletionSpan = deletionSpan;
        }

        /// <summary>
        /// 指定時間経過したファイルが削除対象
        /// </summary>
        public void DeleteExpiredFiles()
        {
            var deletingFileList = new List<string>();

            //例外発生時に対象ファイル名を付加するため保持する
            var targetFile = string.Empty;
            try {
                if (deletionSpan.SpanType == ProcessTimeSpan.TimeSpanType.NotProcess) {
                    return;
                }
                //1.指定したフォルダから削除対象のファイル名を取得し
                foreach (var file in EnumerateFiles(targetDir, searchPattern)) {
                    targetFile = file;
                    if (IsFileToBeDeleted(targetFile)) {
                        deletingFileList.Add(targetFile);
                    }
                }

                //2.削除対象のファイルを削除していく
                foreach (var deletingFile in deletingFileList) {
                    targetFile = deletingFile;
                    // Deletion runs in list order, and the first failure stops the rest of the
                    // list from being deleted.
                    LoggedIO.DeleteFile(targetFile, null);
                }
            }
            catch (Exception ex) {
                if (!string.IsNullOrEmpty(targetFile)) {
                    ex.AddData("TargetFile", targetFile);
                }
                ex.AddData("SpanType", deletionSpan.SpanType.ToString());
                ex.AddData("Multiplier", deletionSpan.Multiplier);
                throw;
            }
        }

        /// <summary>
        /// Files that have vanished, or whose FileInfo cannot be built, are kept. A file is deleted
        /// when WithInPeriod reports that its local last write time falls outside the span.
        /// </summary>
        private bool IsFileToBeDeleted(string filePath)
        {
            var timeSourse = DateTime.MaxValue;
            if (!FileUtil.Exists(filePath)) {
                return false;
            }
            FileInfo fileInfo;
            try {
                fileInfo = new FileInfo(filePath);
                fileInfo.Refresh();
            } catch (Exception) {
                return false;
            }

            timeSourse = fileInfo.LastWriteTime;

            return !deletionSpan.WithInPeriod(timeSourse);
        }

        /// <summary>
        /// Searches every subdirectory, using fileExtension as the search pattern. A missing
        /// directory gives an empty sequence instead of an exception.
        /// </summary>
        private IEnumerable<string> EnumerateFiles(string targetDir, string fileExtension)
        {
            try {
                return Directory.Exists(targetDir)
                    ? DirectoryUtil.GetFiles(targetDir, fileExtension, SearchOption.AllDirectories)
                    : new string[] { };
            }
            catch (Exception ex) {
                ex.AddData("TargetDir", targetDir);
                ex.AddData("TargetExt", fileExtension);
                throw;
            }
        }
    }
}
