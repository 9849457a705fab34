/*
 * Central constants for the syslog receiver: the file names placed under the app-data config and
 * log folders, the service and product identity strings, and the registry locations of the
 * install. Other classes read these statically, and nothing here holds state.
 */
using ALog.Domain.Common;
using System.IO;

namespace ALog.Application.SyslogEngine
{
    public class AppDefine
    {
        public const string DALVIREN_CONFIG_FILENAME = "dalviren_config.xml";
        public const string DALVIREN_STATISTIC_FILENAME = "host_statistics.csv";

        public static class SyslogReceiver
        {
            public static readonly string PRODUCT_SHORT_NAME = "ALogSyslog";
            public static readonly string PRODUCT_NAME = "ALog Syslog Receiver";

            public static readonly string DALVIREN_SERVICE_NAME = "DalvirenHost";
            public static string DALVIREN_SERVICE_DISPLAY_NAME => "ALog Syslog Receiver";
            public static string DALVIREN_SERVICE_DESCRIPTION => "ALog Syslog Receiver.";

            public static readonly string SYSLOG_ENGINE_EXEC_FILE_NAME = "dalviren_host.exe";

            /// <summary>
            /// Built from the outer InstRegKeyParent, so changing that parent also moves this key.
            /// The result ends with a trailing backslash.
            /// </summary>
            public static readonly string InstRegKey = InstRegKeyParent + @"\DALVIRENHost\";
            public static readonly string AppRootRegValue = "AppRoot";
        }

        public static readonly string InstRegKeyParent = @"Software\Britera\ALog";
        public static readonly string InstRegKeyGrandParent = @"Software\Britera";
        /// <summary>
        /// Recomputed on every read from the location of the executing assembly, so it gives the
        /// folder that contains that assembly file.
        /// </summary>
        public static string PROGRAM_FOLDER_PATH => Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
    }
}
