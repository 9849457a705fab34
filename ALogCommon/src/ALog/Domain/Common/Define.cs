/*
 * Central constants and computed paths: file and folder names, service identity strings, and paths
 * built under the folder that holds the running code. Most path properties are recomputed on every
 * read from PROGRAM_FOLDER_PATH. The static readonly fields of the nested classes are computed
 * once, when each class is first used. Version and release information comes from attributes on
 * whichever product assembly GetALogProductAssembly picks.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace ALog.Domain.Common
{
    public class Define
    {
        public Define()
        {
        }

        public static readonly string LanguageFileName = "lang.dat";
        public static readonly string AAE_SERVICE_NAME = "AaeHost";
        public static readonly string DEFAULT_LOGIN_USER_ID = "admin";
        public static readonly string DEFAULT_LOGIN_USER_PASSWORD = "alog";

        public const string ERROR_FILES_FOLDER = "ErrFiles";
        public const string INVALID_FILES_FOLDER = "InvalidFiles";
        public const string FORMAT_ERROR_FILES_FOLDER = "FormatErrorFiles";
        public const string AAECONFIG_FILENAME = "aae_config.xml";
        public const string AAESYSTEMDB_FILENAME = "aae_system.xml";

        private const string ALOG_COMMON_DLL = "ALogCommon.dll";

        public const string EXCLUSION_SEARCH_STR = "-";

        public const string GROONGA_HOST_NAME = "http://127.0.0.1:10041/d";

        public const string GRN_IO_USE_SPARSE = "GRN_IO_USE_SPARSE";
        public const string GRN_IO_USE_SPARSE_YES = "yes";
        public const string GRN_EXPR_OPTIMIZE = "GRN_EXPR_OPTIMIZE";
        public const string GRN_EXPR_OPTIMIZE_YES = "yes";

        public static string CURRENT_MACHINE_NAME
        {
            get
            {
                return Environment.MachineName;
            }
        }
        public static string MANAGER_SERVER
        {
            get { return AppTextID.c_def_manager_server.ToRawMessage(); }
        }

        /// <summary>
        /// Resolves to the directory of the executing assembly, so paths follow where this module
        /// sits rather than the current working directory.
        /// </summary>
        public static string PROGRAM_FOLDER_PATH
        {
            get
            {
                return Path.GetDirectoryName(GetModuleLocation());
            }
        }
        /// <summary>
        /// Assembly.Location is empty for an assembly loaded without a file, for example from a
        /// byte array. The fallback then uses the file of the current process's main module.
        /// </summary>
        private static string GetModuleLocation()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var location = assembly.Location;
            if (string.IsNullOrEmpty(location))
            {
                // 空文字になる場合はプロセスのモジュールの絶対パス取得
                return Process.GetCurrentProcess().MainModule.FileName;
            }
            return location;
        }

        public static string SCRIPTS_FOLDER_PATH
        {
            get
            {
                return Path.Combine(PROGRAM_FOLDER_PATH, "scripts");
            }
        }

        public static string LanguageFilePath
        {
            get { return Path.Combine(Define.PROGRAM_FOLDER_PATH, LanguageFileName); }
        }
        public static string PLUGIN_PROGRAM_FOLDER_PATH
        {
            get
            {
                return Path.Combine(PROGRAM_FOLDER_PATH, "plugin");
            }
        }

        public static string AAE_SERVICE_DISPLAY_NAME
        {
            get { return "ALog Agent Engine"; }
        }
        public static string AAE_SERVICE_DESCRIPTION
        {
            get { return "ALog ConVerter agent service."; }
        }
        public static string AAE_PROGRAM_NAME
        {
            get { return "aae_host.exe"; }
        }

        // アプリケーションのバージョン
        public static Version AppVersion
        {
            get { return GetALogProductAssembly().GetName().Version; }
        }

        public static string ReleaseDate
        {
            // There is no null check here, so the chosen product assembly must carry
            // AssemblyReleaseDateAttribute, or this throws NullReferenceException.
            get { return GetALogProductCustomAttribute<AssemblyReleaseDateAttribute>().DateAsBriteraFormat; }
        }
        public static string AppVersionSuffix
        {
            // Null when the attribute is absent. String concatenation treats null as empty, so the
            // combined format then reads "<version> - <release date>".
            get { return GetALogProductCustomAttribute<AssemblyVersionSuffixAttribute>()?.Suffix; }
        }
        public static string AppVersionAsBriteraFormat
        {
            // Builds "<display version><suffix> - <release date>", with the suffix appended
            // directly after the version and no separator.
            get { return AppVersion.ToDisplayFormat() + AppVersionSuffix + " - " + ReleaseDate; }
        }

        private static T GetALogProductCustomAttribute<T>() where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(GetALogProductAssembly(), typeof(T));
        }

        /// <summary>
        /// Uses the entry assembly only when it carries AssemblyReleaseDateAttribute.
        /// GetEntryAssembly can return null, for example when called from unmanaged code. In that
        /// case, or when the attribute is missing, the library file is loaded from the program
        /// folder instead.
        /// </summary>
        private static Assembly GetALogProductAssembly()
        {
            var asm = Assembly.GetEntryAssembly();
            if (asm != null && Attribute.GetCustomAttribute(asm, typeof(AssemblyReleaseDateAttribute)) != null)
            {
                return asm;
            }
            return Assembly.LoadFrom(Path.Combine(PROGRAM_FOLDER_PATH, ALOG_COMMON_DLL));
        }

        //
        // アプリケーション側のパスプロパティ
        //
        public static string PdfHeaderImagePath
        {
            // The relative parts of these etc paths use Windows backslash separators.
            get { return Path.Combine(PROGRAM_FOLDER_PATH, @"etc\pdf_header.bmp"); }
        }
        public static string PdfHeaderDefaultImagePath
        {
            get { return Path.Combine(PROGRAM_FOLDER_PATH, @"etc\pdf_header_def.bmp"); }
        }
        public static string HolidayOrgFilePath
        {
            get { return Path.Combine(PROGRAM_FOLDER_PATH, @"etc\" + HolidayConfig.HOLIDAYMASTER_ORG_FILENAME); }
        }

        //
        // アプリケーション
        //
        public static string GROONGA_EXE_PATH
        {
            get { return Path.Combine(PROGRAM_FOLDER_PATH, @"grn\bin\alsdb.exe"); }
        }
        public static string GROONGA_PROCESS_NAME = "alsdb";
        public static string GRNDB_EXE_PATH
        {
            get { return Path.Combine(PROGRAM_FOLDER_PATH, @"grn\bin\grndb.exe"); }
        }

        //
        // Basic
        //
        public class AppBasic
        {
            public static readonly string FingerprintFileName = "fingerprint.dat";
            /// <summary>
            /// Computed once, the first time AppBasic is used, from the program folder at that
            /// moment.
            /// </summary>
            public static readonly string FingerprintFilePath = Path.Combine(Define.PROGRAM_FOLDER_PATH, FingerprintFileName);

            public AppBasic()
            {
            }
        }

        //
        // 内部ログ
        //
        public class InternalLog
        {
            public static readonly string ExecLogSuffix = "_exec.log";
            public static readonly string AlertLogSuffix = "_alert.log";

            public InternalLog()
            {
            }
        }

        public class Grn
        {
            /// <summary>
            /// Default limit of 400,000,000 rows per table.
            /// </summary>
            public const int TableRowsLimitDefault = 400000000;

            public static readonly string DaemonLogName = "grn_httpd_exec.log";
            public static readonly string QueryLogName = "grn_httpd_query_exec.log";
            /// <summary>
            /// The backslash escapes make '/' and ':' literal, so timestamps use those characters
            /// whatever the current culture's date and time separators are.
            /// </summary>
            public static readonly string TimeFormat = @"yyyy\/MM\/dd HH\:mm\:ss.fff";
        }

        public class Any
        {
            public static string StandardTemplateFilePath
            {
                get { return Path.Combine(Define.PROGRAM_FOLDER_PATH, @"etc\anylog_std_template.xml"); }
            }

            public Any()
            {
            }
        }

        public class AgentClient
        {
            /// <summary>
            /// 600000 ms is ten minutes.
            /// </summary>
            public static readonly int DefaultTimeoutInMSec = 600000;
            /// <summary>
            /// -1 is the same value as Timeout.Infinite.
            /// </summary>
            public static readonly int AuditTimeoutInMSec = -1;
            /// <summary>
            /// 60000 ms is one minute.
            /// </summary>
            public static readonly int SupportDataAquesitionTimeoutInMSec = 60000;

            public AgentClient()
            {
            }
        }
    }
}
