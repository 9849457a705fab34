/*
 * String helpers for Windows paths and file names. Escaping replaces each character the platform
 * reports as invalid with an underscore, and the comparison helpers escape both sides before
 * comparing. Other helpers insert a suffix before the extension, check whether a path is absolute
 * or a drive root, build UNC server names and paths, and extract the root of a UNC or drive-letter
 * path. Input they cannot parse gives an empty string.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;




namespace ALog.Domain.Common.Utilities
{
    public class PathUtil
    {
        /// <summary>
        /// Windows パス（ファイル名を含まないパス形式）のパス比較。比較は大文字小文字を同一視する。
        /// </summary>
        public static bool EqualAsWindowsPath(string l, string r)
        {
            return EscapePath(l).EqualsCI(EscapePath(r));
        }


        /// <summary>
        /// Windows ファイル名の比較。比較は大文字小文字を同一視する。
        /// </summary>
        public static bool EqualAsWindowsFileName(string l, string r)
        {
            // Both names are escaped first, so names that differ only in invalid characters
            // compare equal: a<b and a>b both become a_b.
            return EscapeFileName(l).EqualsCI(EscapeFileName(r));
        }


        /// <param name="path">絶対パス</param>
        /// <param name="suffix">接尾辞</param>
        /// <returns>例えば、<c>@"D:\hoge\logger.asx"</c>に<c>"finish"</c><c>@"D:\hoge\logger_finish.asx"</c>を返す。</returns>
        public static string AddSuffixToFileNameOfPath(string path, string suffix)
        {
            if (string.IsNullOrEmpty(path)) return "";

            var fn = Path.GetDirectoryName(path) ?? "";
            var fr = Path.GetFileNameWithoutExtension(path) ?? "";
            var fe = Path.GetExtension(path) ?? "";

            // The suffix is inserted as given, with no separator added, and only the last
            // extension is split off: report.tar.gz with suffix _x gives report.tar_x.gz. A bare
            // file name has an empty directory, so Combine returns just the new name.
            return Path.Combine(fn, fr + suffix + fe);
        }


        public static string EscapeFileName(string fileName)
        {
            if (fileName == null) return null;

            // Each invalid character is replaced by one underscore, so the result keeps the
            // input's length.
            return Path.GetInvalidFileNameChars() //
                .Aggregate(fileName, (current, c) => current.Replace(c, '_'));
        }

        static readonly Dictionary<string, bool> ReservedFileNames = new Dictionary<string, bool>(StringComparer.OrdinalIgnoreCase)
        {
            {"CON", true},
            {"PRN", true},
            {"AUX", true},
            {"NUL", true},
            {"COM0", true},
            {"COM1", true},
            {"COM2", true},
            {"COM3", true},
            {"COM4", true},
            {"COM5", true},
            {"COM6", true},
            {"COM7", true},
            {"COM8", true},
            {"COM9", true},
            {"LPT0", true},
            {"LPT1", true},
            {"LPT2", true},
            {"LPT3", true},
            {"LPT4", true},
            {"LPT5", true},
            {"LPT6", true},
            {"LPT7", true},
            {"LPT8", true},
            {"LPT9", true},
        };
        static readonly Regex WhiteSpaceAndDotRegex = new Regex(@"[\s\.]+", RegexOptions.Compiled);

        /// <summary>
        /// <see href="http://msdn.microsoft.com/library/windows/desktop/aa365247">MSDN - Naming Files, Paths, and Namespaces - Windows applications | Microsoft Docs</see>
        /// </summary>
        public static string EscapeWindowsFileName(string fileName)
        {
            string escaped = EscapeFileName(fileName);
            if (escaped == null) return null;

            // The reserved-name check uses the case-insensitive comparer and matches whole names
            // only, so con becomes con_ while CON.txt falls through to the next step. This branch
            // returns before any dot replacement.
            if (ReservedFileNames.ContainsKey(escaped)) return escaped + "_";

            // Every run of whitespace or dots collapses to one underscore, including the extension
            // dot: my file.txt becomes my_file_txt, and CON.txt becomes CON_txt.
            return WhiteSpaceAndDotRegex.Replace(escaped, "_");
        }

        public static string EscapePath(string path)
        {
            if (path == null) return null;

            return Path.GetInvalidPathChars() //
                .Aggregate(path, (current, c) => current.Replace(c, '_'));
        }

        /// <summary>
        /// 指定された文字列が絶対パスであるかを検証する
        /// http://support.microsoft.com/kb/833056/ja
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static Boolean IsAbsoluteFolderPath(string path)
        {
            try
            {
                var di = new DirectoryInfo(path);
                // DirectoryInfo resolves relative input against the current directory, so FullName
                // equals the input only when the input was already a full path: C:\logs passes,
                // logs does not. Null, empty or malformed input throws and yields false.
                return di.FullName.Equals(path, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 指定されたディレクトリがルート直下かを判断する
        /// </summary>
        /// <param name="targetPath"></param>
        /// <returns></returns>
        public static bool IsDriveRoot(string targetPath)
        {
            try
            {
                var di = new DirectoryInfo(targetPath);
                //親ディレクトリがあるか、またDriveの文字列のみのパス(ex."c:")でないか。"C:"は親ディレクトリを持つため別途判定する。
                return (di.Parent == null) || targetPath.EndsWith(":") && targetPath.Length == 2;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// "C:\path"から"path"のみ取得する
        /// </summary>
        /// <param name="dirPath"></param>
        /// <returns></returns>
        public static string GetLastLevelDirectory(string dirPath)
        {
            // A trailing separator yields an empty string, so C:\path\ returns "" rather than
            // path.
            return Path.GetFileName(dirPath);
        }

        public static string GetUncServerName(string serverName)
        {
            if (string.IsNullOrEmpty(serverName))
                return serverName;

            // A colon is taken to mark an IPv6 literal. Colons become hyphens, the % before a zone
            // index becomes s, and the literal-address domain is appended, so x::y%z becomes
            // x--ysz followed by that domain. Names without a colon pass through unchanged.
            if (serverName.Contains(':'))
                return serverName.Replace(':', '-').Replace('%', 's') + ".ipv6-literal.net";

            return serverName;
        }

        public static string GetUncPath(string serverName, string basePath)
        {
            // No separators are trimmed: srv with share\dir gives \\srv\share\dir, and a basePath
            // that starts with a backslash produces a doubled one.
            return @"\\" + GetUncServerName(serverName) + @"\" + basePath;
        }

        /// <summary>
        /// 指定パスのルートパスを返す
        /// </summary>
        public static string GetRootPath(string path)
        {
            // path must not be null, because StartsWith would throw.
            if (path.StartsWith(@"\\"))
            {
                // UNCパス
                var computerName = new StringBuilder();
                var sharedName = new StringBuilder();

                // Index 2 skips the leading \\. The first loop collects the computer name up to
                // the next backslash and steps past it, and the second collects the share name up
                // to the following backslash. For \\srv\share\a\b the result is \\srv\share.
                var cursor = 2;
                while (cursor < path.Length)
                {
                    if (path[cursor] == '\\')
                    {
                        cursor++;
                        break;
                    }
                    computerName.Append(path[cursor]);
                    cursor++;
                }
                while (cursor < path.Length)
                {
                    if (path[cursor] == '\\')
                    {
                        break;
                    }
                    sharedName.Append(path[cursor]);
                    cursor++;
                }

                // パスが不正
                if (computerName.Length == 0 || sharedName.Length == 0)
                {
                    return string.Empty;
                }

                var rootPath = @"\\" + computerName + @"\" + sharedName;

                // パスとして不正な文字が入っている場合は空文字を返す
                if (rootPath.IndexOfAny(Path.GetInvalidPathChars()) != -1)
                {
                    return string.Empty;
                }

                // パス区切りが3つでない場合は不正
                if(rootPath.Length - rootPath.Replace(@"\", "").Length != 3)
                {
                    return string.Empty;
                }

                return rootPath;
            }
            else
            {
                // リムーバブルドライブのPathでは"D:"としかとれないので、"\"付加して返す。
                if (path.Length < 3) return string.Empty;
                try
                {
                    // Only the first three characters are examined: D:\logs gives D:\, D:x gives
                    // D:, and a relative path such as abc\def gives an empty root.
                    return Path.GetPathRoot(path.Substring(0, 3));
                }
                catch
                {
                    return string.Empty;
                }
            }
        }
    }
}
