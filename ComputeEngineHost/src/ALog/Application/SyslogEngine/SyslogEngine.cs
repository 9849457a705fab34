/*
 * Hosts the lifecycle of the syslog receiver. The constructor points the internal log at the
 * app-data Log folder. Setup then sets process-wide parameters, initializes the app data, starts
 * the watchdogs and a background warm-up, and finally reads the server and appender config to
 * start the main syslog process. TearDown stops the watchdogs before the main process, and it
 * shares a lock with Setup. The path properties forward to AppData.
 */
using ALog.Application.SyslogEngine.ApplicationData;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Syslog;
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace ALog.Application.SyslogEngine
{
    public class SyslogEngine
    {
        public WatchDogHouse DogHouse { get; protected set; }

        public ALog.Infrastructure.DataProvider.Foundation.Serializer.SerializerConnectionInfo ConfigConnInfo => AppData.SyslogConfigConnInfo;
        public string Root => AppData.Root;
        public string Temp => AppData.Temp;
        public string Download => AppData.Download;
        public string WorkELogC => AppData.WorkELogC;
        public string Log => AppData.Log;
        public string ProductName => AppData.ProductName;
        public ALogProductKind ProductMode => AppData.ProductMode;

        public string ServiceDisplayName => AppDefine.SyslogReceiver.DALVIREN_SERVICE_DISPLAY_NAME;

        public string CreateSupportData(params string[] ids)
        {
            // The timestamp runs from the year down to milliseconds, so these names sort by
            // creation time. The method only builds the path and writes no file.
            string ToDownloadFormat(DateTime dt) => dt.ToString("yyyy-MMdd-HHmmssfff");
            return Path.Combine(Download, AppDefine.SyslogReceiver.PRODUCT_SHORT_NAME + "Support" + "-" + ToDownloadFormat(DateTime.Now) + ".zip");
        }

        private SyslogServerMainProcess syslogServerMainProcess;

        protected IInternalLog logger;

        public SyslogEngine(DalvirenAppData appData)
        {
            AppData = appData;
            // Logging is pointed at the Log folder before the logger is obtained, so the engine's
            // own messages go there from the start.
            InternalLog.InitializeLogger(AppData.Log);
            logger = InternalLog.GetLogger();
        }

        /// <summary>
        /// Setup and TearDown both take this lock, so the two never overlap on one instance.
        /// </summary>
        protected object lockObj = new object();

        public void Setup()
        {
            lock (lockObj)
            {
                try
                {
                    logger.Info("==========================================================");
                    logger.Info(AppDefine.SyslogReceiver.DALVIREN_SERVICE_DISPLAY_NAME + "  " + Define.AppVersionAsBriteraFormat);
                    logger.Info("==========================================================");
                    logger.Info(AppDefine.SyslogReceiver.PRODUCT_NAME + " setup started.");
                    logger.Info(string.Format("Environment: [Machine:{0}, User:{1}, PID:{2}]", Environment.MachineName, WindowsIdentity.GetCurrent().Name, Process.GetCurrentProcess().Id));
                    logger.Info(string.Format("Context: [PrimaryI18N:{0}]", I18NFoundation.PrimaryI18N));

                    // TMP is set before AppData.Initialize, so temp files created later land in
                    // the Temp folder that Initialize empties at each start.
                    SetProcessEnvironmentVariables();
                    SetupDotNetParameters();
                    AppData.Initialize();

                    DogHouse = new WatchDogHouse();
                    DogHouse.Setup();

                    // The warm-up is started without awaiting, so setup continues while it runs on
                    // a pool thread.
                    WarmUpDataAccessAsync();

                    SetupSyslogProcess(AppData);

                    logger.Info(AppDefine.SyslogReceiver.PRODUCT_NAME + " setup finished.");
                    logger.Info("Hello, {0}!", AppDefine.SyslogReceiver.DALVIREN_SERVICE_DISPLAY_NAME);
                }
                catch (Exception ex)
                {
                    // Failures are logged with a fixed message ID and rethrown, so the caller sees
                    // setup fail.
                    logger.LogMessage(MessageID.SLS_F_0001, ex);
                    throw;
                }
            }
        }

        public void TearDown(string reason = "", int timeLimitInMilliseconds = 180000)
        {
            lock (lockObj)
            {
                try
                {
                    logger.Info(AppDefine.SyslogReceiver.PRODUCT_NAME + " teardown started. [Reason:" + reason + "]");

                    // The null-conditional lets teardown proceed when Setup never created the
                    // watchdogs. The main process is stopped only after them.
                    DogHouse?.TearDown();
                    logger.Info("Watchdogs stopped.");

                    StopSyslogProcess();

                    logger.Info(AppDefine.SyslogReceiver.PRODUCT_NAME + " teardown finished.");
                    logger.Info("Bye.");
                }
                catch (Exception ex)
                {
                    // Unlike in Setup, errors here are logged and not rethrown.
                    logger.LogMessage(MessageID.SLS_F_0002, ex);
                }
            }
        }

        public DalvirenAppData AppData { get; protected set; }

        protected void SetupDotNetParameters()
        {
            // Regex.CacheSize sets, process-wide, how many patterns the static Regex methods keep
            // cached.
            Regex.CacheSize = Definitions.Environment.MaxRegexCacheSize;
        }

        protected async Task WarmUpDataAccessAsync()
        {
            await Task.Run(() =>
            {
                try
                {
                    var sw = Stopwatch.StartNew();
                    PreloadResourceDlls();
                    PreloadXmlSerializerDll();
                    logger.Info(string.Format("Warm-up completed. [Elapsed(sec):{0:N3}]", sw.Elapsed.TotalSeconds));
                }
                catch (Exception ex)
                {
                    // Warm-up errors are only logged, so they never reach Setup.
                    logger.Info("Error occurred on warm-up. [" + ex.ToDetailString() + "]");
                }
            }).ConfigureAwait(false);
        }

        private void PreloadResourceDlls()
        {
            // Reading one static member of each resource class makes the runtime load that class
            // and its assembly ahead of first real use.
            _ = AppTextResource.SampleID1;
            _ = MessageResource.TST_I_0001;
            _ = SolutionMessage.TST_I_0001;
            _ = UIMessageResource.Login;
        }

        private void PreloadXmlSerializerDll()
        {
        }

        /// <summary>
        /// This changes TMP for the current process only. On Windows, Path.GetTempPath checks TMP
        /// first.
        /// </summary>
        protected void SetProcessEnvironmentVariables()
        {
            // TMP
            Environment.SetEnvironmentVariable("TMP", AppData.Temp);
        }

        private void SetupSyslogProcess(DalvirenAppData appData)
        {
            var work = appData.Work;

            var serverConfig = appData.ReadServerConfig();
            // Only an empty OutputRoot is replaced with the Output folder. The logger, statistics
            // path, temp folder and MIB library directory are always assigned from the app data.
            if (string.IsNullOrEmpty(serverConfig.OutputRoot))
                serverConfig.OutputRoot = appData.Output;
            serverConfig.logger = this.logger;
            serverConfig.StatisticFilePath = appData.StatisticFile;

            serverConfig.TempFolder = appData.Temp;

            serverConfig.SnmpConfig.MibExternalLibDir = appData.MibLibrary;

            var appenderConfig = appData.ReadAppenderConfig();
            // The main process receives the server and appender config read just above and is
            // started immediately.
            syslogServerMainProcess = new SyslogServerMainProcess(serverConfig, appenderConfig);
            syslogServerMainProcess.Start();
        }

        private void StopSyslogProcess()
        {
            // This is null when Setup failed before the main process was created, and then nothing
            // is stopped.
            syslogServerMainProcess?.Stop();
        }
    }
}
