/*
 * Holds the fixed names, registry paths, formats, file extensions and limits used across the code,
 * grouped into nested holder classes by area: host registry settings, Windows event logs and
 * providers, file access log records, the database, the manager server, file handling, work-time
 * report columns and a search default. Almost every member is a plain value. The only method,
 * EventLog.ReplaceDefaultPathFromLogName, maps the four known log names to their .evtx files under
 * a given directory. Some values are computed when the type initializes, from earlier members or
 * from helpers, so the order of declarations matters.
 */
using ALog.Domain.Common.Resources;
using System;
using System.Collections.Generic;
using System.IO;

namespace ALog
{
    namespace Domain.Common
    {
        public class Definitions
        {
            #region
            /// <summary>
            /// The registry paths are relative key strings with no hive, so the code that opens
            /// them must pick the root key. The strings are verbatim, so each backslash is a
            /// literal character.
            /// </summary>
            static public class Environment
            {
                #region .NET framework
                /// <summary>
                /// This must stay declared before NetFramework4SetupRegKey. Static field
                /// initializers run in textual order, so if it moved below, Path.Combine would
                /// receive null and throw ArgumentNullException during type initialization.
                /// </summary>
                static public readonly string NetFrameworkSetupRegKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";
                /// <summary>
                /// On Windows the parent key already ends in a backslash, so Path.Combine adds no
                /// separator and gives SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full.
                /// Path.Combine only joins the strings here and never touches the file system.
                /// </summary>
                static public readonly string NetFramework4SetupRegKey = Path.Combine(NetFrameworkSetupRegKey, @"v4\Full");
                #endregion

                /// <summary>
                /// the max number of cache of regex
                /// </summary>
                static public readonly int MaxRegexCacheSize = 100;

                #region TCP/IP wait time
                /// <summary>
                /// reg key path where 'TcpTimedWaitDelay' and 'MaxUserPort' is defined
                /// </summary>
                static public readonly string TcpIpParametersRegKey = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";
                /// <summary>
                /// Item name for 'TcpTimedWaitDelay'. Its default value is 120 sec that causes the work interruption for conversion.
                /// <ul>
                ///   <li>https://support.microsoft.com/ja-jp/kb/314053/fix-old-computer-networking-problems-using-the-tcptimedw </li>
                /// </ul>
                /// </summary>
                static public readonly string TcpTimedWaitDelayRegValueName = "TcpTimedWaitDelay";
                /// <summary>
                /// Item name for 'MaxUserPort'. Its default value is '5000' (under Windows XP and Windows Server 2003) that causes the work interruption for conversion.
                /// <ul>
                ///   <li> http://support.microsoft.com/kb/196271/ja </li>
                ///   <li> http://support.microsoft.com/kb/929851/ja </li>
                /// </ul>
                /// </summary>
                static public readonly string MaxUserPortRegValueName = "MaxUserPort";
                #endregion
            }
            #endregion

            #region
            /// <summary>
            /// Channel names, provider names, export temp suffixes and one path helper. The channel
            /// names are static readonly, while the provider names are const, so only the provider
            /// names can be used as switch case labels or attribute arguments.
            /// </summary>
            static public class EventLog
            {
                #region
                /// <summary>
                /// These three names also serve as the base file names in
                /// ReplaceDefaultPathFromLogName, so changing one also changes the .evtx file that
                /// method resolves to.
                /// </summary>
                static public readonly string SecurityLogName = "Security";
                static public readonly string SystemLogName = "System";
                static public readonly string ApplicationLogName = "Application";
                //suppress to output the following logs: xml node order and extended xml values
                static public readonly string PrintServiceLogName = "Microsoft-Windows-PrintService/Operational";
                /// <summary>
                /// Because this is a verbatim string, the value has a single backslash between NT
                /// Service and eventlog.
                /// </summary>
                static public readonly string ServiceAccountName = @"NT Service\eventlog";
                #endregion

                #region
                /// <summary>
                /// Const values are copied into each assembly that uses them when that assembly is
                /// compiled, so changing one here requires rebuilding those assemblies; the static
                /// readonly names above are read at run time instead. SecurityProviderName holds
                /// the same text as SecurityLogName, but the two are separate members and can be
                /// changed independently.
                /// </summary>
                public const string SecurityProviderName = "Security";
                public const string SecurityAuditingProviderName = "Microsoft-Windows-Security-Auditing";
                public const string PrintSoolerProviderName = "Microsoft-Windows-PrintSpooler";
                #endregion

                #region csv between Vista and Windows 7
                public const string PrintProviderName = "Print";
                public const string PrintServiceProviderName = "Microsoft-Windows-PrintService";
                public const string WindowsScriptingHostProviderName = "WSH";
                #endregion

                #region NetApp Event
                public const string NetAppSecurityAuditingProviderName = "NetApp-Security-Auditing";
                #endregion

                #region except from scope of conversion
                public const string AnyProviderName = "*";
                #endregion

                #region exporting extention
                /// <summary>
                /// The three suffixes are all different, so a leftover temporary file shows from
                /// its extension alone which of the export steps wrote it.
                /// </summary>
                public const string ExportingCurrentLogTmpExtention = ".currentlog_tmp";
                public const string ExportingArchivedLogTmpExtention = ".archivelog_tmp";
                public const string ExportingIntermidiateLogExtention = ".intermidiate_tmp";
                #endregion

                #region precaution of exporting
                /// <summary>
                /// directory name under the output folder to store intermidiate log file which failed to export
                /// </summary>
                public const string ErrorFilesDir = "ErrFiles";
                #endregion

                /// <summary>
                /// default unrpacking chunk size by FileBusyFree class.
                /// </summary>
                public const int TranslationDefaultChunkSize = 128000; // 128K

                /// <summary>
                /// 入力パスと置換する部分のパスを検出して置換する関数
                ///   "?:\Windows\System32\winevt\Logs\Security.evtx"
                /// </summary>
                static public string ReplaceDefaultPathFromLogName(string logname, string defaultLogFilePath )
                {
                    // String == compares ordinally and is case-sensitive, so "security", or a name
                    // with trailing spaces, does not match and ends in the exception. Example:
                    // ("System", C:\Logs) returns C:\Logs\System.evtx.
                    if (logname == SecurityLogName)
                    {
                        return Path.Combine(defaultLogFilePath, string.Format("{0}.evtx", SecurityLogName));
                    }
                    else if(logname == SystemLogName)
                    {
                        return Path.Combine(defaultLogFilePath, string.Format("{0}.evtx", SystemLogName));
                    }
                    else if(logname == ApplicationLogName)
                    {
                        return Path.Combine(defaultLogFilePath, string.Format("{0}.evtx", ApplicationLogName));
                    }
                    else if(logname == PrintServiceLogName)
                    {
                       // The file name is written out in full rather than formatted from
                       // PrintServiceLogName. That value contains a slash, which Path.Combine
                       // would treat as a separator, giving a nested path instead of one file
                       // under defaultLogFilePath.
                       return Path.Combine(defaultLogFilePath, string.Format(@"Microsoft-Windows-PrintService%4Operational.evtx") );
                    }

                    // Any other name reaches this point, null included, because null matches none
                    // of the four comparisons; the caller gets an ArgumentException instead of a
                    // path.
                    throw new ArgumentException("Invalid EventLogName: " + logname);
                }
                

                /// <summary>
                /// ログに含まれる項目のカタログ定義
                /// </summary>
                public enum ElementName
                {
                    /// <summary>
                    /// Undefined is the first member, so its value is 0, which is also the default
                    /// for an ElementName field that was never set. TimeCreated through Computer
                    /// follow as 1 to 14 in declaration order, so inserting or reordering members
                    /// renumbers every member after the change.
                    /// </summary>
                    Undefined,

                    TimeCreated,
                    ProviderName,
                    ProviderID,
                    EventID,
                    Version,
                    Level,
                    Task,
                    Opcode,
                    Keywords,
                    EventRecordID,
                    ProcessID,
                    ThreadID,
                    Channel,
                    Computer
                }
            }
            #endregion

            #region Recorded Log
            /// <summary>
            /// TimeFormat and TimeFormatV6 escape the slashes and colons, so the output always uses
            /// '/' and ':' whatever the current culture's date and time separators are. TimeFormat
            /// has three digits of milliseconds and TimeFormatV6 has none.
            /// </summary>
            static public class AccessLog
            {
                /// <summary>
                /// ファイルアクセスログで無効なFid番号のデフォルト値
                /// </summary>
                static public readonly long InvalidFid = 0;

                ///<summary>
                ///ファイルアクセスログで秒までの時刻表示		
                ///</summary>
                static public readonly string TimeFormat = @"yyyy\/MM\/dd HH\:mm\:ss.fff";

                // ファイルアクセスログV6.0で秒までの時刻表示(V7.0はミリ秒オプションあり、よってフォーマット&パーサー変更が必要
                static public readonly string TimeFormatV6 = @"yyyy\/MM\/dd HH\:mm\:ss";


                /// <summary>
                /// The hyphens and the T are not format specifiers, so they are copied literally;
                /// the colons are escaped. Because the date parts are joined by '-' here but by '/'
                /// in TimeFormat, text written in one format will not parse with the other.
                /// </summary>
                static public readonly string InternalLogTimeFormat = @"yyyy-MM-ddTHH\:mm\:ss.fff";

                /// <summary>
                /// CSV Header default
                /// </summary>
                public static readonly List<AppText> DefaultHeaderInList = new List<AppText>() { AppTextIDHelper._(AppTextID.ALogField1), AppTextIDHelper._(AppTextID.ALogField2), AppTextIDHelper._(AppTextID.ALogField3), AppTextIDHelper._(AppTextID.ALogField4), AppTextIDHelper._(AppTextID.ALogField5),AppTextIDHelper._(AppTextID.ALogField6)};

                /// <summary>
                /// バッチサイズ。IList Indexの為 Int。
                /// </summary>
                public static readonly int RecordBatchSize = 1024;

            }
            #endregion

            #region DB server

            /// <summary>
            /// One application-name string and two column names for the Meta table. They are static
            /// readonly, so callers read new values at run time without being recompiled.
            /// </summary>
            public class SqlServer
            {
                /// <summary>
                /// アプリケーション名
                /// </summary>
                public static readonly string SqlConnectionAppName = "ALog ConVerter";
                
                /// <summary> Metaの差分キーのカラム名。
                /// </summary>
                public static readonly string MetaDateDiffKey = "DiffKey";

                /// <summary> Metaのデータベースバージョン番号カラム名。
                /// </summary>
                public static readonly string MetaDbVersion = "DbVersion";
            
            }
            #endregion

            #region ManagerServer(Front server) Tenant
            /// <summary>
            /// DefaultId is the string "0", not a number, so an ID must be compared with it as a
            /// string; a numeric 0 has to be formatted first.
            /// </summary>
            public class ManagerServer
            {
                #region default error value
                /// <summary>
                /// ID
                /// Managerサーバーにおけるログ管理DBデータレコードのデフォルトID。
                /// </summary>
                public static readonly string DefaultId = "0";
                #endregion
            }
            #endregion

            #region IO
            /// <summary>
            /// データのパック・展開・変更作業をサポート
            /// </summary>
            public static class IO
            {
                #region extensions
                /// <summary>
                /// zip解凍時の拡張子
                /// </summary>
                public const string ZipExtention = ".zip";
                /// <summary>
                /// Each extension includes the leading dot, which is the same shape
                /// Path.GetExtension returns, e.g. ".gz" for a.gz. An ordinal comparison will not
                /// match an upper-case ".GZ".
                /// </summary>
                public const string GzipExtension = ".gz";
                public const string Bz2Extension = ".bz2";
                public const string ExtractedExtension = ".extracted"; // file extention for temporally extracted file to avoid conflicting with same name files
                /// <summary>
                /// This one is static readonly while the extensions around it are const, so it
                /// cannot be used as a switch case label or an attribute argument.
                /// </summary>
                public static readonly string MoveTempExtention = ".movetmp";
                public const string EncrypteExtention = ".apf"; // 暗号化ファイルの拡張子
                #endregion

                #region senser value for interruption
                /// <summary>
                /// タイムアウト秒　UserInteractionWatcher
                /// User Interactionごとにタイマークリア
                /// </summary>
                public static readonly int UserInteractionTimeoutSec = 30;
                /// <summary>
                /// タイムアウト秒　WatchDog
                /// バッチで使用しているすべてのタスクのタイムアウト秒
                /// </summary>
                public static readonly int BatchTaskTimeoutSec = 3600;
                #endregion

                #region threshold values
                /// <summary>
                /// raw_log division threshold value((Byte) = 384MB
                /// </summary>
                public static readonly long RawLogDivisionThresholdSize = NumericClassExtensions.MB_InBytes(384);

                /// <summary>
                /// raw_log division output size((Byte))= 256MB
                /// </summary>
                public static readonly long RawLogDivisionSize = NumericClassExtensions.MB_InBytes(256);
                #endregion

                #region Temp
                /// <summary>
                /// 圧縮時の一時保管場所拡張子
                /// </summary>
                public static readonly string CompressTempExtention = ".cmptmp";
                public static readonly string EncrypteTempExtention = ".apftmp"; // 暗号化ファイルの一時保存拡張子
                #endregion

                #region Output Extension Type
                /// <summary>
                /// Lower case with a leading dot, like the other extensions in this class.
                /// </summary>
                public static readonly string CsvExtension = ".csv";
                public static readonly string PdfExtension = ".pdf";
                public static readonly string ExcelExtension = ".xlsx";
                #endregion

            }
            #endregion

            #region SystemInfo
            /// <summary>
            /// This is a count of gigabytes, whereas DriveSpaceInfo holds bytes, so one side must
            /// be converted before the two are compared.
            /// </summary>
            public class SystemInfo
            {
                /// <summary>
                /// サーバー／端末のストレージ空き容量の上限（GB）
                /// </summary>
                public static readonly long ThresholdUnlimitedGBNum = 65000;
            }
            #endregion

            #region WorkTime
            public static class WorkTime
            {
                #region csv header name
                /// <summary>
                /// Each value is the literal header text. Every field name is its value with Column
                /// added, except LogonBlankNumColumn and LogoffBlankNumColumn, whose text says
                /// Count rather than Num.
                /// </summary>
                public static readonly string YearColumn = "Year";
                public static readonly string MonthColumn = "Month";
                public static readonly string NormalizedLogUserColumn = "NormalizedLogUser";
                public static readonly string NormalizedWorkTimeUserColumn = "NormalizedWorkTimeUser";
                public static readonly string LogUserColumn = "LogUser";
                public static readonly string WorkTimeUserColumn = "WorkTimeUser";
                public static readonly string GroupIdColumn = "GroupId";
                public static readonly string GroupNameColumn = "GroupName";
                public static readonly string GroupsStringColumn = "GroupsString";
                public static readonly string LateCountColumn = "LateCount";
                public static readonly string LeaveEarlyCountColumn = "LeaveEarlyCount";
                public static readonly string ActualWorkingSecondsColumn = "ActualWorkingSeconds";
                public static readonly string NonScheduledWorkingSecondsColumn = "NonScheduledWorkingSeconds";
                public static readonly string OverTimeWorkingSecondsColumn = "OverTimeWorkingSeconds";
                public static readonly string LateNightWorkingSecondsColumn = "LateNightWorkingSeconds";
                public static readonly string LateNightOverTimeWorkingSecondsColumn = "LateNightOverTimeWorkingSeconds";
                /// <summary>
                /// The header text is LogonBlankCount, so searching the field name will not find
                /// the CSV header.
                /// </summary>
                public static readonly string LogonBlankNumColumn = "LogonBlankCount";
                public static readonly string LogoffBlankNumColumn = "LogoffBlankCount";
                public static readonly string AttendanceCountColumn = "AttendanceCount";
                public static readonly string HolidayWorkingCountColumn = "HolidayWorkingCount";
                public static readonly string DayColumn = "Day";                
                public static readonly string LogonTimeColumn = "LogonTime";
                public static readonly string LogoffTimeColumn = "LogoffTime";
                public static readonly string FirstLogonTimeAfterLogoffColumn = "FirstLogonTimeAfterLogoff";
                public static readonly string LastLogonTimeColumn = "LastLogonTime";
                public static readonly string AttendingTimeColumn = "AttendingTime";
                public static readonly string LeavingTimeColumn = "LeavingTime";
                public static readonly string LateSecondsColumn = "LateSeconds";
                public static readonly string LeaveEarlySecondsColumn = "LeaveEarlySeconds";
                /// <summary>
                /// DayOfWeekColumn is declared on this same line, after
                /// IntervalBetweenWorkingSecondsColumn.
                /// </summary>
                public static readonly string IntervalBetweenWorkingSecondsColumn = "IntervalBetweenWorkingSeconds"; public static readonly string DayOfWeekColumn = "DayOfWeek";
                public static readonly string TerminalNameColumn = "TerminalName";
                public static readonly string NormalizedTerminalNameColumn = "NormalizedTerminalName";
                public static readonly string DisplayTerminalNameColumn = "DisplayTerminalName";
                public static readonly string NormalizedDisplayTerminalNameColumn = "NormalizedDisplayTerminalName";
                public static readonly string LogonCorrectionTypeColumn = "LogonCorrectionType";
                public static readonly string LogoffCorrectionTypeColumn = "LogoffCorrectionType";

                // Custom string regex group names
                public static readonly string CustomStringUserNameKey = "username";
                /// <summary>
                /// These and CustomStringUserNameKey are named-group names; Regex looks up group
                /// names case-sensitively, so a pattern must use exactly these lower-case names.
                /// </summary>
                public static readonly string CustomStringDataTypeKey = "datatype";
                public static readonly string CustomStringGroupKey = "group";
                public static readonly string CustomStringTerminalKey = "terminal";
                public static readonly string CustomStringRankingNameKey = "rankingname";
                #endregion
            }
            #endregion

            #region ScpCollectionDef
            /// <summary>
            /// Scpのサーチで使う構造体の初期化用の値を保持
            /// </summary>
            public static class ScpCollection
            {
                /// <summary>
                /// Stored as a long; code that needs an int length must cast it, and 1024 fits in
                /// an int.
                /// </summary>
                public static readonly long DefaultMaxHeadHashLength = 1024; // リストに収録するハッシュ値の最大値
            }
            #endregion
        }

    }
}
