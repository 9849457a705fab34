/*
 * Static file-system helpers built on FileUtil and DirectoryUtil that write an info line to the
 * supplied logger, or to InternalLog's default logger when none is given, after each change they
 * make. Move and copy refuse an existing destination unless overwrite is asked for.
 * DeleteSubfoldersAndFiles empties a directory depth-first, with optional hooks per item and an
 * exception hook that turns failures into callbacks instead of aborting. The two Enumerate methods
 * walk a tree lazily with an explicit stack, logging and skipping directories that cannot be
 * listed.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace ALog.Domain.Common
{
    /// <summary>
    /// 論理ファイル操作処理
    /// </summary>
    public class LoggedIO
    {
        /// <summary>
        /// 指定された論理ファイルパスを他の場所に移動する
        /// </summary>
        /// <param name="srcFilePath">対象論理ファイルパス</param>
        /// <param name="dstFilePath">先論理ファイルパス</param>
        /// <param name="overwriteFile">ファイルを上書きするかどうか</param>
        /// <param name="retryInterval">リトライ間隔単位(sec)</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <param name="logger">ロガー</param>
        public static void MoveFile(string srcFilePath, string dstFilePath, bool overwriteFile = false,
            int retryInterval = 1, int retryCount = 3, IInternalLog logger = null)
        {
            logger = logger ?? InternalLog.GetLogger();
            // The existence check runs before any change, so with overwriteFile false nothing is
            // touched and an IOException is thrown.
            if (FileUtil.Exists(dstFilePath))
            {
                if (!overwriteFile) throw new IOException("Path already exists. " + dstFilePath);
                // Deleted before the move runs; if the move then throws, nothing is left at
                // dstFilePath.
                FileUtil.Delete(dstFilePath, retryInterval, retryCount);
                logger.Info("File was deleted for move. [{0}]", dstFilePath);
            }
            FileUtil.Move(srcFilePath, dstFilePath, retryInterval, retryCount);
            logger.Info("File was moved. [{0} >> {1}]", srcFilePath, dstFilePath);
        }

        /// <summary>
        /// 指定された論理ファイルパスを他の場所にコピーする
        /// </summary>
        /// <param name="srcFilePath">対象論理ファイルパス</param>
        /// <param name="dstFilePath">先論理ファイルパス</param>
        /// <param name="overwriteFile">ファイルを上書きするかどうか</param>
        /// <param name="retryInterval">リトライ間隔単位(sec)</param>
        /// <param name="retryCount">リトライ回数</param>
        /// <param name="logger">ロガー</param>
        public static void CopyFile(string srcFilePath, string dstFilePath, bool overwriteFile = false,
            int retryInterval = 1, int retryCount = 3, IInternalLog logger = null)
        {
            logger = logger ?? InternalLog.GetLogger();
            if (FileUtil.Exists(dstFilePath))
            {
                if (!overwriteFile) throw new IOException("Path already exists. [" + dstFilePath + "]");
            }
            // The overwrite flag is passed on as well; the log line is written only when Copy
            // returns without throwing.
            FileUtil.Copy(srcFilePath, dstFilePath, overwriteFile, retryInterval, retryCount);
            logger.Info("File was copied. [{0} >> {1}]", srcFilePath, dstFilePath);
        }

        /// <summary>
        /// 指定された論理DirectoryPathで存在確認をし、存在しなかった場合は作成する
        /// </summary>
        /// <param name="dirPath">任意のディレクトリパス</param>
        /// <param name="logger">ロガー</param>
        /// <returns>作成したかどうか</returns>
        public static bool CheckAndCreateDirectory(string dirPath, IInternalLog logger = null)
        {
            logger = logger ?? InternalLog.GetLogger();

            // Null returns false without logging; an existing directory also returns false, so
            // true means this call created it.
            if (dirPath == null)
                return false;
            else if (DirectoryUtil.CreateIfNotExists(dirPath))
            {
                logger.Info("Directory was created. [{0}]", dirPath);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 指定されたディレクトリ下のファイルとディレクトリを削除する
        /// </summary>
        /// <param name="targetPath">任意のディレクトリパス</param>
        /// <param name="OnDeleteFile">files delete hook</param>
        /// <param name="OnDeleteFolder">folders delete hook</param>
        /// <param name="OnException">exception hook</param>
        public static void DeleteSubfoldersAndFiles(string targetPath, Action<FileInfo> OnDeleteFile = null, Action<DirectoryInfo> OnDeleteFolder = null, Action<Exception> OnException = null)
        {
            // Children are removed but targetPath itself is kept. Without OnException the first
            // failure is rethrown and stops the walk; with it, the exception gets a Data entry
            // naming the path and the walk goes on with the next item.
            var subfolders = new string[0];
            var files = new string[0];

            // get folders
            try
            {
                // With a hook installed, failing to list subfolders is reported and treated as no
                // subfolders, so the files are still processed.
                subfolders = DirectoryUtil.GetDirectories(targetPath, "*", SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                if (OnException == null) throw;
                ex.AddData("TargetDir", targetPath);
                OnException(ex);
                subfolders = new string[0];
            }

            foreach (var folder in subfolders)
            {
                try
                {
                    // Order per subfolder: the hook sees it first, its contents are emptied
                    // recursively, then the now empty folder is deleted without recursion. A
                    // throwing hook skips that folder's deletion.
                    var directoryInfo = new DirectoryInfo(folder);

                    // on delete hook
                    if (OnDeleteFolder == null)
                    {
                    }
                    else
                        OnDeleteFolder.Invoke(directoryInfo);

                    // deep delete for sub folders and files
                    DeleteSubfoldersAndFiles(directoryInfo.FullName, OnDeleteFile, OnDeleteFolder, OnException);

                    // delete folder
                    DirectoryUtil.DeleteIfExists(directoryInfo.FullName, false);
                }
                catch (Exception ex)
                {
                    if (OnException == null) throw;
                    ex.AddData("TargetFolder", folder);
                    OnException(ex);
                }
            }

            // get files
            try
            {
                // Files are listed only after all subfolders are handled, so the files directly
                // under targetPath are deleted last.
                files = DirectoryUtil.GetFiles(targetPath, "*", SearchOption.TopDirectoryOnly);
            }
            catch (Exception ex)
            {
                if (OnException == null) throw;
                ex.AddData("TargetDir", targetPath);
                OnException(ex);
                files = new string[0];
            }

            foreach (var file in files)
            {
                try
                {
                    var fileInfo = new FileInfo(file);

                    // on delete hook
                    if (OnDeleteFile == null)
                    {
                    }
                    else
                        OnDeleteFile.Invoke(fileInfo);

                    // delete file
                    FileUtil.DeleteIfExists(fileInfo.FullName);
                }
                catch (Exception ex)
                {
                    if (OnException == null) throw;
                    ex.AddData("TargetFile", file);
                    OnException(ex);
                }
            }
        }

        /// <summary>
        /// Delete file in physical file system for log file operation.
        /// </summary>
        /// <param name="filePath">Target logical file path</param>
        /// <param name="logger">Logger</param>
        public static void DeleteFile(string filePath, IInternalLog logger = null)
        {
            logger = logger ?? InternalLog.GetLogger();
            // Logs only when DeleteIfExists reports true.
            if (FileUtil.DeleteIfExists(filePath))
            {
                logger.Info("File was deleted. [{0}]", filePath);
            }
        }

        /// <summary>
        /// Delete directory in physical file system for log file operation.
        /// </summary>
        /// <param name="directoryPath">Target logical directory path</param>
        /// <param name="recursive">Whether this method recursively delete files or not.</param>
        /// <param name="logger">logger</param>
        public static void DeleteDirectory(string directoryPath, bool recursive, IInternalLog logger = null)
        {
            logger = logger ?? InternalLog.GetLogger();
            // The log text says Directory for recursive deletes and Empty directory otherwise.
            if (DirectoryUtil.DeleteIfExists(directoryPath, recursive))
            {
                logger.Info("{0} was deleted. [{1}]", recursive ? "Directory" : "Empty directory", directoryPath);
            }
        }

        /// <summary>
        /// ファイルのパスを列挙します
        /// </summary>
        /// <param name="directoryPath">対象ディレクトリ</param>
        /// <param name="dirContinueCondition">再帰するかどうか</param>
        public static IEnumerable<string> EnumerateFiles(string directoryPath, Func<string, bool> dirContinueCondition = null)
        {
            // An iterator, so no directory is read until the caller enumerates. Starting at
            // directoryPath, each popped directory first has its subdirectories that pass
            // dirContinueCondition (all of them when it is null) pushed, then its own files
            // yielded. Example: a root with A and B yields the root's files, then B's, then A's,
            // since the stack pops the last pushed first.
            var stack = new Stack<string>();
            stack.Push(directoryPath);

            var logger = InternalLog.GetLogger();

            while (stack.Any())
            {
                var targetDir = stack.Pop();

                // find directories
                try
                {
                    // The Where is lazy, so dirContinueCondition runs inside this try and its
                    // exceptions are logged like listing errors.
                    var dirs = DirectoryUtil.GetDirectories(targetDir, "*", SearchOption.TopDirectoryOnly)
                        .Where(d => dirContinueCondition?.Invoke(d) ?? true);

                    foreach (var dir in dirs)
                        stack.Push(dir);
                }
                catch (Exception ex)
                {
                    // Listing failures are logged and do not stop the walk; if subdirectories
                    // fail, that directory's files are still tried.
                    logger.Info($"{targetDir} GetDirectories:" + ex.ToDetailString());
                }

                // get files
                string[] files;
                try
                {
                    files = DirectoryUtil.GetFiles(targetDir, "*", SearchOption.TopDirectoryOnly).ToArray();
                }
                catch (Exception ex)
                {
                    logger.Info($"{targetDir} GetFiles:" + ex.ToDetailString());
                    // Skips only this directory's files; subdirectories pushed above are still
                    // visited.
                    continue;
                }

                foreach (var file in files)
                {
                    yield return file;
                }
            }

            yield break;
        }

        /// <summary>
        /// ディレクトリのパスを列挙します
        /// </summary>
        /// <param name="directoryPath">対象ディレクトリ</param>
        /// <param name="dirContinueCondition">再帰するかどうか</param>
        public static IEnumerable<string> EnumerateDirectories(string directoryPath, Func<string, bool> dirContinueCondition = null)
        {
            // Yields every directory found below directoryPath, but not the root itself.
            // dirContinueCondition only decides which ones are descended into: a rejected
            // directory is still yielded, but its children are not read.
            var stack = new Stack<string>();
            stack.Push(directoryPath);

            var logger = InternalLog.GetLogger();

            while (stack.Any())
            {
                var targetDir = stack.Pop();

                var directories = new string[0];

                // find directories
                try
                {
                    // If listing throws, directories stays empty and nothing is yielded for this
                    // level.
                    directories = DirectoryUtil.GetDirectories(targetDir, "*", SearchOption.TopDirectoryOnly).ToArray();

                    var dirs = directories
                        .Where(d => dirContinueCondition?.Invoke(d) ?? true);

                    foreach (var dir in dirs)
                        stack.Push(dir);
                }
                catch (Exception ex)
                {
                    logger.Info($"{targetDir} GetDirectories:" + ex.ToDetailString());
                }

                foreach (var directory in directories)
                {
                    yield return directory;
                }
            }

            yield break;
        }
    }
}
