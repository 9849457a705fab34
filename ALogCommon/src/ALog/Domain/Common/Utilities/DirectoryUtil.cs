/*
 * Wraps System.IO directory calls so that creation, deletion, moves, listings and timestamp reads
 * go through Retry.Do with a fixed interval, while existence checks run directly. The conditional
 * helpers check existence first, then call the retried operations, and return whether anything was
 * done. The recursive helpers walk the tree. Empty-folder pruning works bottom-up, the size total
 * adds up compressed file sizes, and the copy helpers create each destination folder, copy its
 * files through FileUtil and then recurse into its subfolders.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// Directory操作に関するユーティリティクラスです。
    /// </summary>
    public class DirectoryUtil
    {
        #region フィールド

        /// <summary>
        /// Measured in seconds; every Retry.Do call here converts it with TimeSpan.FromSeconds,
        /// giving a one-second wait between attempts.
        /// </summary>
        private const int RetryInterval = 1;
        #endregion

        #region メソッド

        /// <summary>
        /// ファイルパスからディレクトリを作成
        /// </summary>
        public static string CreateAllFolder(string filePath)
        {
            // GetDirectoryName returns null for a root such as "C:\", and then nothing is created;
            // for "C:\logs\app.log" it creates "C:\logs" if needed and returns it.
            var directoryPath = Path.GetDirectoryName(filePath);
            if (directoryPath == null) return null;
            if (directoryPath.Length > 0) CreateIfNotExists(directoryPath);
            return directoryPath;
        }

        /// <summary>
        /// 指定したディレクトリからファイルおよびサブディレクトリを削除します。
        /// </summary>
        public static void Delete(string path, bool recursive)
        {
            Retry.Do(() => { Directory.Delete(path, recursive); }, TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// ディレクトリを作成する
        /// </summary>
        public static void Create(string path)
        {
            Retry.Do(() => Directory.CreateDirectory(path), TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// 指定したディレクトリが存在するかどうかを示す値を返します。
        /// </summary>
        public static bool Exists(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// ディレクトリを移動する
        /// </summary>
        public static void Move(string srcDirPath, string dstDirPath)
        {
            Retry.Do(() => { Directory.Move(srcDirPath, dstDirPath); }, TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// アプリケーションの現在の作業ディレクトリを取得
        /// </summary>
        public static string GetCurrentDirectory()
        {
            return Retry.Do(Directory.GetCurrentDirectory, TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// ファイルのパス一覧を取得
        /// </summary>
        public static string[] GetFiles(string path, string searchPattern = "*",
            SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            return Retry.Do(() => Directory.GetFiles(path, searchPattern, searchOption),
                TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// ファイルのパス一覧を取得
        /// </summary>
        public static FileInfo[] GetFileInfos(string path, string searchPattern = "*",
            SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            // The DirectoryInfo is built once outside the retry, so only the listing itself is
            // repeated.
            DirectoryInfo dir = new DirectoryInfo(path);
            return Retry.Do(() => dir.GetFiles(searchPattern, searchOption), TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// 指定したディレクトリにあるサブディレクトリのパスを取得
        /// </summary>
        public static string[] GetDirectories(string path, string searchPattern = "*",
            SearchOption searchOption = SearchOption.TopDirectoryOnly)
        {
            return Retry.Do(() => Directory.GetDirectories(path, searchPattern, searchOption),
                TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// ディレクトリが存在する場合、削除する
        /// </summary>
        public static bool DeleteIfExists(string path, bool recursive = true)
        {
            // Existence is checked only once, so a folder that disappears before the delete
            // surfaces as an exception from Delete rather than as false.
            if (!Directory.Exists(path)) return false;
            Delete(path, recursive);
            return true;
        }

        /// <summary>
        /// 空のサブディレクトリを削除する
        /// </summary>
        public static void DeleteEmptySubfolders(string directoryPath, bool andDeleteMe)
        {
            // The recursion descends first, so a parent is judged empty only after its empty
            // children are gone; e.g. empty a\b\c with andDeleteMe true removes c, then b, then a.
            if (!Directory.Exists(directoryPath)) return;
            foreach (string s in Directory.EnumerateDirectories(directoryPath))
            {
                DeleteEmptySubfolders(s, true);
            }

            // With andDeleteMe false only the descendants are pruned, and the starting folder is
            // kept even if it ends up empty.
            if (!andDeleteMe) return;
            if (!Directory.GetFileSystemEntries(directoryPath).Any())
            {
                // The delete is non-recursive, so a folder that gains an entry after the check
                // makes the delete throw instead of removing that entry.
                DeleteIfExists(directoryPath, false);
            }
        }

        /// <summary>
        /// ディレクトリが存在しない場合、新規作成する
        /// </summary>
        public static bool CreateIfNotExists(string path)
        {
            if (Directory.Exists(path)) return false;
            Create(path);
            return true;
        }

        /// <summary>
        /// ディレクトリが最後に更新された日時を取得する
        /// </summary>
        /// <param name="path">ディレクトリのパス</param>
        public static DateTime GetLastWriteTime(string path)
        {
            return Retry.Do(() => Directory.GetLastWriteTime(path), TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// Add access rule to folder
        /// </summary>
        public static void AddAce(string path, string accountName, FileSystemRights rights)
        {
            // Windows ACLs only: Mono on Unix has no access control lists to edit.
            if (Environment.OSVersion.Platform == PlatformID.Unix) return;

            // The security descriptor is read, edited in memory and then written back as a whole
            // by SetAccessControl.
            var folderInfo = Directory.GetAccessControl(path);
            try
            {
                // The first rule sets an allow rule for the account on the folder itself; the
                // second adds an inherit-only rule so child folders and files receive the same
                // rights.
                folderInfo.ModifyAccessRule(AccessControlModification.Set, new FileSystemAccessRule(accountName, rights, AccessControlType.Allow), out _);
                folderInfo.ModifyAccessRule(AccessControlModification.Add, new FileSystemAccessRule(accountName, rights, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow), out _);
            }
            catch
            {
                // A failed edit leaves the folder's descriptor as it was: nothing is written back.
                return;
            }
            Directory.SetAccessControl(path, folderInfo);
        }

        /// <summary>
        /// ディレクトリサイズ（圧縮サイズ）を取得します
        /// </summary>
        public static long GetCompressedSize(string path)
        {
            // Recurses through every subfolder and adds each file's size as reported by
            // FileSizeAPI.GetCompressedFileSize; both listings go through the retried
            // GetDirectories and GetFiles.
            long compressedSize = GetDirectories(path).Sum(d => GetCompressedSize(d));
            compressedSize += GetFiles(path).Sum(f => Convert.ToInt64(FileSizeAPI.GetCompressedFileSize(f)));
            return compressedSize;
        }

        /// <summary>
        /// ディレクトリをフルコピー<br/>
        /// コピー先ディレクトリ内に、同名ファイル・ディレクトリがあれば、置き換えます
        /// </summary>
        public static void Copy(string srcDirPath, string dstDirPath, bool overwrite)
        {
            // Each file goes through FileUtil.Copy, which retries and attaches locking-process
            // details to failures; with overwrite false, an existing destination file makes that
            // copy throw and stops the walk.
            CopyInternal(srcDirPath, dstDirPath, overwrite,
                (src, dst, _overwrite) => FileUtil.Copy(src, dst, _overwrite));
        }

        /// <summary>
        /// ディレクトリをフルコピー<br/>
        /// コピー先ディレクトリ内に、同名ファイル・ディレクトリがあれば、置き換えます<br/>
        /// coping with exact attribute
        /// </summary>
        public static void CopyWithExactAttribute(string srcDirPath, string dstDirPath, bool overwrite)
        {
            // Same walk, but each copied file also gets the source's creation, last-write and
            // last-access times.
            CopyInternal(srcDirPath, dstDirPath, overwrite,
                (src, dst, _overwrite) => FileUtil.CopyWithExactAttribute(src, dst, _overwrite));
        }

        /// <summary>
        /// predicate is the per-file copy action; it receives the source path, the destination path
        /// and the overwrite flag.
        /// </summary>
        private static void CopyInternal(string srcDirPath, string dstDirPath, bool overwrite,
            Action<string, string, bool> predicate)
        {
            var srcDir = new DirectoryInfo(srcDirPath);
            // A missing source fails before any destination folder is created, with the path
            // attached under "Path".
            if (!Exists(srcDirPath))
            {
                var ex = new DirectoryNotFoundException();
                ex.AddData("Path", srcDirPath);
                throw ex;
            }

            // An existing destination folder is reused, so the copy merges into an existing tree.
            CreateIfNotExists(dstDirPath);

            var files = srcDir.GetFiles();
            foreach (var file in files)
            {
                string dstFilePath = Path.Combine(dstDirPath, file.Name);
                predicate(file.FullName, dstFilePath, overwrite);
            }

            // Subfolders are handled after the files at each level, depth first; an exception
            // stops the copy and leaves what was already copied in place.
            var dirs = srcDir.GetDirectories();
            foreach (var dir in dirs)
            {
                string dstDirSubPath = Path.Combine(dstDirPath, dir.Name);
                CopyInternal(dir.FullName, dstDirSubPath, overwrite, predicate);
            }
        }

        #endregion
    }
}
