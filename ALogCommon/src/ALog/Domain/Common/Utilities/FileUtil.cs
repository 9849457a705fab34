/*
 * Wraps System.IO file calls in Retry.Do and, when an exception escapes, enriches it with context
 * before rethrowing the same object. Paths and flags go into the exception's data. For the two
 * file-in-use HRESULTs, AppendProcessData asks RestartManagerAPI which processes hold the file and
 * records their ids, names and executables. On top of these wrappers sit the higher-level
 * operations: replace-or-move, moves and copies that number the destination name when it is taken,
 * a wait that polls until a file can be opened exclusively, buffer sizing, and path cleanup of
 * trailing spaces and periods.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// ファイルユーティリティ。
    /// </summary>
    public class FileUtil
    {
        #region 定数

        /// <summary>
        /// Seconds between attempts. Move, Copy and Delete accept this and RetryCount as
        /// overridable defaults, while the other wrappers pass only the interval to Retry.Do.
        /// </summary>
        public const int RetryInterval = 1;
        public const int RetryCount = 3;
        #endregion

        #region メソッド

        /// <summary>
        /// 指定したモードでファイルを開きます。
        /// </summary>
        public static FileStream Open(string filePath, FileMode mode, FileAccess access, FileShare share)
        {
            try
            {
                return Retry.Do(() => File.Open(filePath, mode, access, share), TimeSpan.FromSeconds(RetryInterval));
            }
            catch (IOException ex)
            {
                // The process data is added to the same exception object, and throw; rethrows it
                // with its original stack trace.
                AppendProcessData(ex, filePath);
                throw;
            }
        }

        /// <summary>
        /// ファイルを移動する
        /// </summary>
        public static void Move(string srcFile, string dstFile, int retryInterval = RetryInterval, int retryCount = RetryCount)
        {
            try
            {
                Retry.Do(() => File.Move(srcFile, dstFile), TimeSpan.FromSeconds(retryInterval), retryCount);
            }
            catch (Exception ex)
            {
                // Every exception type gets source and dest data; only IOExceptions also get
                // process data.
                ex.AddData("source", srcFile);
                ex.AddData("dest", dstFile);
                if (ex is IOException ioException)
                {
                    // Tries the path held by the exception first, then the source, then the
                    // destination, stopping at the first that yields at least one locking process.
                    if (!AppendProcessData(ioException, null))
                    {
                        if (!AppendProcessData(ioException, srcFile))
                        {
                            AppendProcessData(ioException, dstFile);
                        }
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// ファイルをコピーする
        /// </summary>
        /// <param name="srcFile">コピー元ファイル</param>
        /// <param name="dstFile">コピー先ファイル</param>
        /// <param name="overwrite">コピー先に同名のファイルが存在したときの動作</param>
        public static void Copy(string srcFile, string dstFile, bool overwrite = false, int retryInterval = RetryInterval, int retryCount = RetryCount)
        {
            try
            {
                Retry.Do(() => File.Copy(srcFile, dstFile, overwrite), TimeSpan.FromSeconds(retryInterval), retryCount);
            }
            catch (Exception ex)
            {
                ex.AddData("source", srcFile);
                ex.AddData("dest", dstFile);
                ex.AddData("overwrite", overwrite);
                if (ex is IOException ioException)
                {
                    if (!AppendProcessData(ioException, null))
                    {
                        // Unlike Move, the destination is probed before the source once the
                        // exception's own path has found nothing.
                        if (!AppendProcessData(ioException, dstFile))
                        {
                            AppendProcessData(ioException, srcFile);
                        }
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// ファイルをコピーする
        /// </summary>
        /// <param name="srcFile">コピー元ファイル</param>
        /// <param name="dstFile">コピー先ファイル</param>
        /// <param name="overwrite">コピー先に同名のファイルが存在したときの動作</param>
        public static void CopyWithExactAttribute(string srcFile, string dstFile, bool overwrite = false, int retryInterval = RetryInterval, int retryCount = RetryCount) {
            // If Copy throws, the timestamps are not touched.
            Copy(srcFile, dstFile, overwrite, retryInterval, retryCount);

            CopyTimestamps(srcFile, dstFile);
        }
        /// <summary>
        /// Deletes the specified file.
        /// </summary>
        public static void Delete(string path, int retryInterval = RetryInterval, int retryCount = RetryCount)
        {
            try
            {
                Retry.Do(() => File.Delete(path), TimeSpan.FromSeconds(retryInterval), retryCount);
            }
            catch (IOException ex)
            {
                AppendProcessData(ex, path);
                throw;
            }
        }

        /// <summary>
        /// Opens a binary file, reads the contents of the file into a byte array,
        /// and then closes the file.
        /// </summary>
        public static byte[] ReadAllBytes(string path)
        {
            try
            {
                return Retry.Do(() => File.ReadAllBytes(path), TimeSpan.FromSeconds(RetryInterval));
            }
            catch (IOException ex)
            {
                AppendProcessData(ex, path);
                throw;
            }
        }

        /// <summary>
        /// 追記用にファイルを開くか、存在しなければファイルを作成する
        /// </summary>
        /// <param name="path">追記するファイル（パス）</param>
        /// <param name="contents">追記する文字列</param>
        /// <param name="encoding">文字エンコーディング</param>
        public static void AppendAllText(string path, string contents, System.Text.Encoding encoding)
        {
            try
            {
                Retry.Do(() => File.AppendAllText(path, contents, encoding), TimeSpan.FromSeconds(RetryInterval));
            }
            catch (IOException ex)
            {
                AppendProcessData(ex, path);
                throw;
            }
        }

        /// <summary>
        /// Replaces the contents of a specified file with the contents of another file, 
        /// deleting the original file, and creating a backup of the replaced file.
        /// </summary>
        public static void Replace(string sourceFileName, string destinationFileName, string destinationBackupFileName,
            bool ignoreMetadataErrors = false)
        {
            try
            {
                // Each attempt made by Retry.Do runs the replace together with its recovery step.
                Retry.Do(() => {
                    try
                    {
                        File.Replace(sourceFileName, destinationFileName, destinationBackupFileName,
                            ignoreMetadataErrors);
                    }
                    catch (Exception)
                    {
                        // If File.Replace fails after the destination is gone but the backup
                        // exists, the backup is copied back with a single one-second attempt, so
                        // the next attempt or the caller still finds a destination file; a null
                        // backup name makes File.Exists false and skips this.
                        if (!File.Exists(destinationFileName) && File.Exists(destinationBackupFileName))
                        {
                            Copy(destinationBackupFileName, destinationFileName, false,
                                1, 1);
                        }

                        // The exception is rethrown even when recovery succeeded, so Retry.Do
                        // still counts the attempt as failed.
                        throw;
                    }
                }, TimeSpan.FromSeconds(RetryInterval), RetryCount);
            }
            catch (Exception ex)
            {
                ex.AddData("source", sourceFileName);
                ex.AddData("dest", destinationFileName);
                if (ex is IOException ioException)
                {
                    // Lookup order here is the exception's own path, then the source, then the
                    // destination.
                    if (!AppendProcessData(ioException, null))
                    {
                        if (!AppendProcessData(ioException, sourceFileName))
                        {
                            AppendProcessData(ioException, destinationFileName);
                        }
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Creates or overwrites a file in the specified path.
        /// </summary>
        public static FileStream Create(string path, int bufferSize = 4096, FileOptions options = FileOptions.None)
        {
            try
            {
                // bufferSize and options pass straight to File.Create, which truncates an existing
                // file.
                return Retry.Do(() => File.Create(path, bufferSize, options), TimeSpan.FromSeconds(RetryInterval));
            }
            catch (IOException ex)
            {
                AppendProcessData(ex, path);
                throw;
            }
        }

        /// <summary>
        /// 指定されたファイルが存在するかどうかを判定。
        /// </summary>
        public static bool Exists(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// IOExceptionからReflectionでファイル名を取得
        /// </summary>
        private static string GetMaybeFullPath(IOException ex)
        {
            // Reads the non-public field of IOException by name; GetField returns null when the
            // runtime has no such field, and this method then returns null.
            var field = typeof(IOException).GetField("_maybeFullPath", BindingFlags.NonPublic | BindingFlags.Instance);
            return field?.GetValue(ex)?.ToString();
        }

        /// <summary>
        /// IOExceptionに、processidなどの情報を含んだExceptionDataを追加
        /// </summary>
        private static bool AppendProcessData(IOException ex, string filePath = null)
        {
            try
            {
                // Only the two HRESULTs marked as file-in-use lead to a process lookup; any other
                // IOException returns false and adds no data.
                var hr = ex.GetHResult();

                // file in use
                if (hr == unchecked((int)0x80070020) || hr == unchecked((int)0x80070021))
                {
                    // A null filePath means the path stored in the exception is used; if that is
                    // unavailable too, there is nothing to look up.
                    filePath = filePath ?? GetMaybeFullPath(ex);
                    if (filePath == null) return false;
                    // ToList materializes the result so it can be iterated and then checked with
                    // Any.
                    var processes = RestartManagerAPI.EnumerateProcessesUsingFiles(new[] { filePath }).ToList();
                    foreach (var process in processes)
                    {
                        try
                        {
                            // Each process becomes its own data entry keyed by its id, e.g.
                            // "ProcessID1234", and is disposed once recorded.
                            string mainModule;
                            try
                            {
                                mainModule = process?.MainModule?.FileName;
                            }
                            catch (Exception)
                            {
                                mainModule = null;
                            }
                            ex.AddData($"ProcessID{process?.Id}",
                                $"[Name:{process?.ProcessName}][MainModule:{mainModule}]");
                        }
                        finally
                        {
                            process?.Dispose();
                        }
                    }

                    // A true result tells the callers that probing the next candidate path is
                    // unnecessary.
                    return processes.Any();
                }

                return false;
            }
            catch (Exception exception)
            {
                // Errors raised during the lookup are stored on the original exception and
                // swallowed, so the caller still rethrows the real IO failure.
                ex.AddData("AppendProcessErr", exception.ToDetailString());
                return false;
            }
        }

        /// <summary>
        /// 指定したファイルのロック状態を定期的にチェックし、外部処理で使い終え、ロックがない状態になるまで待機する。
        /// </summary>
        /// <param name="path">チェック対象ファイルパス</param>
        /// <param name="waitUnit">何秒ごとにLOCK状態をチェックするか</param>
        /// <param name="count">何回までチェックするか</param>
        public static void WaitUntilFileIsUnLocked(string path, TimeSpan waitUnit, int count)
        {
            // Retry.DoOnlyIf repeats the exclusive open only while it fails with one of the
            // file-in-use HRESULTs; waitUnit is the pause between checks and count is the limit.
            Retry.DoOnlyIf(() => {
                // Opening with ReadWrite access and FileShare.None fails while another handle to
                // the file is open; disposing the stream at once releases the file again.
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    // Seek a position, read 1byte. to avoid restrictions/fire events,
                    //  e.g. the lock file of SkyDrive (Microsoft)
                    fs.Seek(0, SeekOrigin.Begin);
                    fs.ReadByte();
                }
            }, ex => {
                int hr = ex.GetHResult();
                return hr == unchecked((int)0x80070020) || hr == unchecked((int)0x80070021);
            }, waitUnit, count, false);
        }

        /// <summary>
        /// 移動先ファイルの有無を確認した上でReplaceかMoveを利用してファイルを移動する。
        /// </summary>
        public static void ReplaceEx(string srcFilePath, string dstFilePath)
        {
            if (Exists(dstFilePath))
            {
                // An existing destination is replaced without a backup and with metadata errors
                // ignored; otherwise the file is moved with retries.
                Replace(srcFilePath, dstFilePath, null, true);
            }
            else
            {
                Move(srcFilePath, dstFilePath);
            }
        }

        /// <summary>
        /// 移動先ファイルがある場合は番号をつけて移動する
        /// </summary>
        /// <returns>実際に移動した先のパス</returns>
        public static string MoveIncrementally(string srcFile, string dstFile)
        {
            // Splits the destination into a base path and an extension; e.g. "C:\out\app.log"
            // gives "C:\out\app" and ".log", so numbered names are "C:\out\app000.log",
            // "C:\out\app001.log" and so on.
            var dstExt = Path.GetExtension(dstFile) ?? string.Empty;
            var dstFileBasePath = Path.Combine(Path.GetDirectoryName(dstFile) ?? string.Empty, Path.GetFileNameWithoutExtension(dstFile) ?? string.Empty);
            // If the plain name is taken, numbering starts at 000, so an existing destination is
            // never overwritten.
            if (File.Exists(dstFile))
            {
                return MoveRecursiveIncrementally(srcFile, dstFileBasePath, dstExt, 0);
            }

            try
            {
                // Unlike Move, this calls File.Move directly, with no retries and no process data.
                File.Move(srcFile, dstFile);
                return dstFile;
            }
            catch (Exception ex)
            {
                int hr = ex.GetHResult();
                // A failure with either of these two HRESULTs falls back to numbered names; any
                // other failure propagates.
                if (hr == unchecked((int)0x80070050) || // DirectoryInfo.MoveTo()
                    hr == unchecked((int)0x800700B7))// FileInfo.MoveTo()
                {
                    return MoveRecursiveIncrementally(srcFile, dstFileBasePath, dstExt, 0);
                }

                throw;
            }
        }

        /// <summary>
        /// 移動先ファイルがある場合は番号をつけて移動する（再帰処理部分）
        /// </summary>
        public static string MoveRecursiveIncrementally(string srcFile, string dstFileBasePath, string dstExt, int suffix)
        {
            // D3 pads to at least three digits, so 7 gives "007" and 1000 gives "1000".
            var dstFile = $"{dstFileBasePath}{suffix:D3}{dstExt}";
            try
            {
                // Skips every numbered name that already exists before trying the move.
                while (File.Exists(dstFile))
                {
                    suffix++;
                    dstFile = $"{dstFileBasePath}{suffix:D3}{dstExt}";
                }

                File.Move(srcFile, dstFile);
                return dstFile;
            }
            catch (Exception ex)
            {
                int hr = ex.GetHResult();
                if (hr == unchecked((int)0x80070050) || // DirectoryInfo.MoveTo()
                    hr == unchecked((int)0x800700B7))// FileInfo.MoveTo()
                {
                    // Another file can take the name between the check and the move; either
                    // HRESULT then continues with the next number by recursion, one stack frame
                    // per clash.
                    return MoveRecursiveIncrementally(srcFile, dstFileBasePath, dstExt, suffix + 1);
                }

                throw;
            }
        }

        /// <summary>
        /// 移動先ファイルがある場合は番号をつけてコピーする
        /// </summary>
        /// <returns>実際に移動した先のパス</returns>
        public static string CopyIncrementally(string srcFile, string dstFile)
        {
            // Same naming as MoveIncrementally, but the source stays in place and File.Copy is
            // called without overwrite.
            var dstExt = Path.GetExtension(dstFile) ?? string.Empty;
            var dstFileBasePath = Path.Combine(Path.GetDirectoryName(dstFile) ?? string.Empty, Path.GetFileNameWithoutExtension(dstFile) ?? string.Empty);
            if (File.Exists(dstFile))
            {
                return CopyRecursiveIncrementally(srcFile, dstFileBasePath, dstExt, 0);
            }

            try
            {
                File.Copy(srcFile, dstFile);
                return dstFile;
            }
            catch (Exception ex)
            {
                int hr = ex.GetHResult();
                if (hr == unchecked((int)0x80070050) || // DirectoryInfo.MoveTo()
                    hr == unchecked((int)0x800700B7))// FileInfo.MoveTo()
                {
                    return CopyRecursiveIncrementally(srcFile, dstFileBasePath, dstExt, 0);
                }

                throw;
            }
        }

        /// <summary>
        /// 移動先ファイルがある場合は番号をつけてコピーする（再帰処理部分）
        /// </summary>
        public static string CopyRecursiveIncrementally(string srcFile, string dstFileBasePath, string dstExt, int suffix)
        {
            var dstFile = $"{dstFileBasePath}{suffix:D3}{dstExt}";
            try
            {
                while (File.Exists(dstFile))
                {
                    suffix++;
                    dstFile = $"{dstFileBasePath}{suffix:D3}{dstExt}";
                }

                File.Copy(srcFile, dstFile);
                return dstFile;
            }
            catch (Exception ex)
            {
                int hr = ex.GetHResult();
                if (hr == unchecked((int)0x80070050) || // DirectoryInfo.MoveTo()
                    hr == unchecked((int)0x800700B7))// FileInfo.MoveTo()
                {
                    // Same clash handling as MoveRecursiveIncrementally, continuing at suffix + 1.
                    return CopyRecursiveIncrementally(srcFile, dstFileBasePath, dstExt, suffix + 1);
                }

                throw;
            }
        }

        /// <summary>
        /// ファイルが存在するときのみ削除する
        /// </summary>
        public static bool DeleteIfExists(string path)
        {
            // Existence is checked once; Delete then runs with the default retry settings.
            if (!Exists(path)) return false;
            Delete(path);
            return true;
        }

        /// <summary>
        /// ファイルサイズを考慮したバッファサイズを算出します。
        /// </summary>
        /// <param name="fileSize">ファイルサイズ</param>
        /// <returns>ファイルサイズを考慮したバッファサイズ</returns>
        public static int ComputeBufferSize(long fileSize)
        {
            // デフォルトでは１メガバイトにしている
            return ComputeBufferSize(fileSize, (int)1.MB_InBytes());
        }

        /// <summary>
        /// ファイルサイズを考慮したバッファサイズを算出します。
        /// </summary>
        /// <param name="fileSize">ファイルサイズ</param>
        /// <param name="ioBufferSize">バッファサイズ</param>
        /// <returns>ファイルサイズを考慮したバッファサイズ</returns>
        public static int ComputeBufferSize(long fileSize, int ioBufferSize)
        {
            // Caps the size at ioBufferSize and at the file size (clamped to int range), rounds up
            // to the next multiple of 4096, then caps again. E.g. fileSize 10000 with ioBufferSize
            // 1,048,576 gives 10000/4096 = 2, then 4096*3 = 12288. A size that is already a
            // multiple, such as 8192, still rises to 12288, and a zero-byte file gives 4096.
            int bufferSize = Math.Min(ioBufferSize, (int)Math.Min(fileSize, int.MaxValue));
            int segment = bufferSize / 4096;
            bufferSize = 4096 * (segment + 1);
            // The final cap keeps large files at ioBufferSize (4096*257 is trimmed back to
            // 1,048,576), and an ioBufferSize below 4096 is returned as it is.
            bufferSize = Math.Min(ioBufferSize, bufferSize);
            return bufferSize;
        }

        /// <summary>
        /// ファイルサイズを取得する
        /// </summary>
        /// <param name="path">指定したファイルのパス</param>
        /// <returns>ファイルサイズ</returns>
        public static long GetFileSize(string path)
        {
            // A fresh FileInfo is built on each attempt, so the length is read anew.
            return Retry.Do(() => new FileInfo(path).Length, TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// ファイルが最後に更新された日時を取得する
        /// </summary>
        /// <param name="path">ファイルのパス</param>
        public static DateTime GetLastWriteTime(string path)
        {
            return Retry.Do(() => File.GetLastWriteTime(path), TimeSpan.FromSeconds(RetryInterval));
        }

        /// <summary>
        /// テキストファイルを作成する
        /// </summary>
        public static StreamWriter CreateText(string path)
        {
            // The writer owns the stream from the retried Create, so disposing the writer closes
            // the file; StreamWriter writes UTF-8 without a byte order mark by default.
            return new StreamWriter(Create(path));
        }

        /// <summary>
        /// 読み取り専用でテキストファイルを開く
        /// </summary>
        public static StreamReader OpenRead(string path)
        {
            // Other handles may read the file but not write to it; disposing the reader closes the
            // stream.
            return new StreamReader(Open(path, FileMode.Open, FileAccess.Read, FileShare.Read));
        }

        /// <summary>
        /// テキストファイルを開き、ファイルの内容すべてを文字列に読み取る
        /// </summary>
        public static string ReadAllText(string path)
        {
            try
            {
                // No retry here, and AppendProcessData gets no path, so process details are added
                // only when the exception carries a path of its own.
                return File.ReadAllText(path);
            }
            catch (IOException ex)
            {
                AppendProcessData(ex);
                throw;
            }
        }

        /// <summary>
        /// パスの長さの制限があったり、無効なスペースがあったりして全角だとファイルが作成できないケースを見ると、
        /// Pathに含まれる全てのスペースを判定し、無効なスペースは削除するかを判定するケースがある
        /// </summary>
        public static string HandlePathWithInvalidSpace(string path)
        {
            try
            {
                // First trims trailing spaces and periods from the whole path, then removes runs
                // of ASCII spaces before a backslash; e.g. "C:\logs \app. " becomes "C:\logs \app"
                // and then "C:\logs\app". Any exception returns the input unchanged.
                return Regex.Replace(HandleCustomFileNameWithInvalidSpace(path), @"[ ]+\\", @"\");
            }
            catch (Exception)
            {
                return path;
            }
        }

        /// <summary>
        /// パスの長さの制限があったり、無効なスペースがあったりして全角だとファイルが作成できないケースを見ると、
        /// Pathに含まれる全てのスペースを判定し、無効なスペースは削除するかを判定するケースがある
        /// </summary>
        public static string HandlePathWithInvalidSpaceEx(string path)
        {
            // Paths that start with two backslashes are returned as given.
            if (path.StartsWith(@"\\"))
            {
                return path;
            }

            string dir = Path.GetDirectoryName(path);
            // When there is no directory part shorter than the path, such as for a root, the
            // directory value itself, possibly null, is returned.
            if (dir == null || dir.Length >= path.Length) return dir;
            int fileNameLength = path.Length - dir.Length;
            // Takes the part after the directory, drops leading and trailing backslashes, then
            // trailing spaces and periods; the directory part is cleaned separately by
            // HandlePathWithInvalidSpace.
            string fileNameWithoutInvalidSpace = path.Substring(dir.Length, fileNameLength)
                .TrimEnd('\\').TrimStart('\\')
                .TrimEnd(' ', '.');
            string dirWithoutInvalidSpace = HandlePathWithInvalidSpace(dir);
            return Path.Combine(dirWithoutInvalidSpace ?? dir, fileNameWithoutInvalidSpace);
        }

        /// <summary>
        /// 無効な末尾のスペースおよびピリオドを削除
        /// </summary>
        public static string HandleCustomFileNameWithInvalidSpace(string path)
        {
            // Null input becomes an empty string, so the result is never null.
            return path?.TrimEnd(' ', '.') ?? string.Empty;
        }
        #endregion

        #region Additional Methods

        internal static void CopyTimestamps(string src, string dst) {
            var srcFileInfo = new FileInfo(src);
            var dstFileInfo = new FileInfo(dst);
            // Does nothing when either file is missing, so a failed copy leaves no partial
            // timestamp changes.
            if (!srcFileInfo.Exists || !dstFileInfo.Exists) return;

            dstFileInfo.CreationTime = srcFileInfo.CreationTime;
            dstFileInfo.LastWriteTime = srcFileInfo.LastWriteTime;
            dstFileInfo.LastAccessTime = srcFileInfo.LastAccessTime;
        }

        #endregion
    }
}
