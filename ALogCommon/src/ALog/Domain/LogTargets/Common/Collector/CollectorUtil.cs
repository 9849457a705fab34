/*
 * Static helpers shared by the log collectors. They build raw-log file names from a file's last
 * write time, a hex stamp, a server name and a log type, and split names that match EventLogFormat
 * into numbered parts. They also read the leading timestamp back out of a name, and turn a
 * server-local path into an administrative-share UNC path. Other helpers move a file through a
 * temporary copy, list work subdirectories, build delivery names from task and target server IDs,
 * and wrap a reconnect so a use-case exception becomes a false result. Apart from the public
 * format strings and compiled regexes, the methods share no state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;

using Ionic.Zip;
using Ionic.Zlib;
using System.Management;
using System.Runtime.InteropServices;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public static class CollectorUtil
    {
        /// <summary>
        /// Timestamp layout at the start of raw-log names. GenerateOutFileName writes it and
        /// TryConvertRawLogFileNameToDateTime parses it with the same string, so both change
        /// together if this value changes.
        /// </summary>
        public static string RawLogPrefixFormat = "yyyyMMdd-HHmmssfff";
        /// <summary>
        /// Matches names built by GenerateOutFileName: eight date digits, nine time digits
        /// including milliseconds, and a hex serial that stops at the next dash. REMAINS is
        /// everything after that dash, which holds the server name, log type and extension.
        /// </summary>
        public static string EventLogFormat = @"^(?<YMD>\d{8})-(?<HMSF>\d{9})-(?<SERIAL_VAL>[0-9a-fA-F]+)-(?<REMAINS>.+)$";
        public static Regex EventLogFormatRegex = new Regex(EventLogFormat, RegexOptions.Compiled | RegexOptions.CultureInvariant);
        /// <summary>
        /// Only the leading date-time part is captured and anything after it is ignored. Names with
        /// a part number inserted by GenerateDividedOutFileName therefore still parse.
        /// </summary>
        private static readonly Regex RawLogFileNameFormat = new Regex(@"^(?<datetime>\d{4}\d{2}\d{2}-\d{2}\d{2}\d{2}\d{3}).*", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// Returns an empty string when the source file is missing, so callers must treat empty as
        /// "no name". The result is the last write time, then DateTime.Now in its binary form as
        /// hex with at least eight digits, then the server name, the log type and the source
        /// extension. The whole string then passes through PathUtil.EscapeFileName.
        /// </summary>
        public static string GenerateOutFileName(string srcFilePath, string serverName, string rawLogType)
        {
            if (!FileUtil.Exists(srcFilePath)) {
                return string.Empty;
            }

            var lastWriteTime = FileUtil.GetLastWriteTime(srcFilePath);
            var lastWriteTimeString = lastWriteTime.ToString(RawLogPrefixFormat); //yyyyMMdd-HHmmssfff
            var extension = Path.GetExtension(srcFilePath);

            return PathUtil.EscapeFileName(string.Format("{0}-{1:X8}-{2}-{3}{4}",
                lastWriteTimeString,
                DateTime.Now.ToBinary(),
                serverName,
                rawLogType,
                extension));
        }

        /// <summary>
        /// Inserts a zero-padded three-digit part number after the serial and keeps the directory.
        /// Counts outside 0 to 999 return empty because D3 would otherwise give more digits, and a
        /// name that does not match the regex also returns empty. Example: count 7 turns
        /// &lt;date&gt;-&lt;time&gt;-1F-srv-sys.tsv into
        /// &lt;date&gt;-&lt;time&gt;-1F-007-srv-sys.tsv.
        /// </summary>
        public static string GenerateDividedOutFileName(string targetFilePath, int count)
        {
            if ((count > 999) || (count < 0)) {
                return string.Empty;
            }
            var name = Path.GetFileName(targetFilePath) ?? string.Empty;
            var dirPath = Path.GetDirectoryName(targetFilePath) ?? string.Empty;

            var match = EventLogFormatRegex.Match(name);
            return match.Success
                ? Path.Combine(dirPath, string.Format(@"{0}-{1}-{2}-{3}-{4}", match.Groups["YMD"], match.Groups["HMSF"],
                    match.Groups["SERIAL_VAL"], count.ToString("D3"), match.Groups["REMAINS"]))
                : string.Empty;
        }

        /// <summary>
        /// UNCパスを生成、通常とコピー経路が違う場合、もしくはSystemRoot変数が含まれる場合は、
        /// 設定値に置換え継続が必要になる。
        /// </summary>
        /// <param name="path"></param>
        /// <param name="serverName"></param>
        /// <returns></returns>
        public static string ConstructUncPath(string path, string serverName)
        {
            var uncPath = PathUtil.GetUncPath(serverName, path);
            // %SystemRoot% is expanded before colons become $, so the expanded c:\windows also
            // turns into the c$ administrative share.
            return ReplaceSpecialEnvironmentVariablesInPath(uncPath).Replace(":", "$");
        }

        public static string ReplaceSpecialEnvironmentVariablesInPath(string path)
        {
            // Only %SystemRoot% is expanded, always to the fixed value c:\windows. string.Replace
            // matches case-sensitively, so other spellings stay as they are.
            return path.Replace(@"%SystemRoot%", @"c:\windows");
        }

        /// <summary>
        /// The files count as the same when the destination exists and both lengths are equal;
        /// contents and timestamps are not compared. FileInfo.Length throws FileNotFoundException
        /// if the source is missing.
        /// </summary>
        public static bool IsSameFile(string srcPath, string dstPath)
        {
            if (!FileUtil.Exists(dstPath)) {
                return false;
            }

            var srcFile = new FileInfo(srcPath);
            var dstFile = new FileInfo(dstPath);

            return (srcFile.Length == dstFile.Length);
        }

        public static bool TryConvertRawLogFileNameToDateTime(string filePath, out DateTime outDateTime)
        {
            // outDateTime is DateTime.MinValue whenever false is returned, including when the name
            // does not match.
            outDateTime = DateTime.MinValue;

            var name = Path.GetFileName(filePath) ?? string.Empty;
            var match = RawLogFileNameFormat.Match(name);
            if (!match.Success) {
                return false;
            }

            try {
                return DateTime.TryParseExact(match.Groups["datetime"].Value, RawLogPrefixFormat,
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out outDateTime);
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// ファイルの移動を行う、移動先のファイル生成が完了するまで
        /// 移動を見せないようにテンポラリファイルで作成してから移動する。
        /// </summary>
        /// <param name="srcFilePath"></param>
        /// <param name="dstFilePath"></param>
        [TargetExceptions(typeof(ALogUseCaseException), typeof(IOException))]
        public static void SafeMove(string srcFilePath, string dstFilePath)
        {
            // The data is first written to the destination name plus the temporary extension. It
            // is then moved over the destination, and the source is deleted only after that move,
            // so a failed copy or move leaves the source in place.
            var logger = InternalLog.GetLogger();
            var tmpName = dstFilePath + Definitions.IO.MoveTempExtention;
            try {
                FileUtil.Copy(srcFilePath, tmpName, true, 1, 3);
                LoggedIO.MoveFile(tmpName, dstFilePath, true, 1, 3, new NullLog());
                FileUtil.DeleteIfExists(srcFilePath);
                logger.Info("File was safely moved. [" + srcFilePath + " >> " + dstFilePath + "]");
            }
            catch (Exception) {
                try { FileUtil.DeleteIfExists(tmpName); }
                catch (Exception e) {
                    logger.Info("Error occurs during file move exception happend. (Deleting temp file) [{0}]", e.ToDetailString());
                }

                try { FileUtil.DeleteIfExists(dstFilePath); }
                catch (Exception e) {
                    logger.Info("Error occurs during file move exception happend. (Deleting dst file) [{0}]", e.ToDetailString());
                }
                throw;
            }
            return;
        }

        /// <summary>
        /// 対象ワークディレクトリを検索し、列挙する。
        /// </summary>
        /// <returns>ディレクトリパスをフルパスで返却、存在しない場合は空の配列</returns>
        public static string[] EnumerateTargetWorkDirectories(string folderRoot)
        {
            //対象ワークディレクトリが無い場合もありえるため例外はスローしない。
            return Directory.Exists(folderRoot)
                ? DirectoryUtil.GetDirectories(folderRoot, "*", SearchOption.TopDirectoryOnly)
                : new string[] {};
        }

        /// <summary>
        /// AMCへの配送用ファイル名
        /// 
        /// 「元ファイル名」+「タスクID」+「ターゲットサーバID」+拡張子
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="taskId"></param>
        /// <param name="targetServerId"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static string GetTempFileName(string fileName, string taskId, string targetServerId, string extension)
        {
            // A taskId that parses as a GUID is written in Base32 form; any other text is used as
            // given. The suffix is added when either ID is non-empty, leaving an empty one blank.
            // Example: fileName log, taskId t1, empty server ID and extension .zip give
            // log.t1-.zip.
            Guid taskGuid;
            var guidText = new StringBuilder();
            var guidValue = GuidTryParse(taskId, out taskGuid) ? taskGuid.ToBase32() : taskId;
            guidText.Append(fileName);
            //タスクIDかターゲットサーバIDがある場合は aa-bb (task-targetserver) が付く
            if ((!string.IsNullOrEmpty(targetServerId)) || (!string.IsNullOrEmpty(taskId))) {
                guidText.Append(".");
                guidText.Append(guidValue);
                guidText.Append("-");
                guidText.Append(targetServerId);
            }
            guidText.Append(extension);

            return guidText.ToString();
        }

        /// <summary>
        /// Null is handled before the constructor because new Guid(null) throws
        /// ArgumentNullException, which the FormatException catch would not handle.
        /// </summary>
        private static bool GuidTryParse(string taskId, out Guid inGuid)
        {
            if (taskId == null) {
                inGuid = Guid.Empty;
                return false;
            }
            try {
                inGuid = new Guid(taskId);
                return true;
            }
            catch (FormatException) {
                inGuid = Guid.Empty;
                return false;
            }
        }

        /// <summary>
        /// Only ALogUseCaseException is caught; it is logged with its ID and arguments, result
        /// becomes a default ConnectionResult and false is returned. Any other exception propagates
        /// to the caller.
        /// </summary>
        [TargetExceptions(typeof(ALogUseCaseException))]
        public static bool TryReconnect(IServerConnection connection, out ConnectionResult result)
        {
            try {
                result = connection.Reconnect();
            }
            catch (ALogUseCaseException ex) {
                InternalLog.GetLogger().LogMessage(ex.ID, ex, ex.Content.Args);
                result = new ConnectionResult();
                return false;
            }
            return true;
        }
    }
}
