/*
 * Owns the on-disk layout of the receiver's data root and prepares it for use. Every folder and
 * file path is derived on each read from Root, which is fixed at construction. Initialize warms up
 * assemblies, creates missing subfolders and empties Temp. It then generates the XML config if it
 * is absent and runs the version migrator on it. The read methods afterwards open their own unit
 * of work on that same config file, and Initialize(InitAppData) runs the whole sequence before
 * overwriting the listening ports.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Syslog;
using ALog.Domain.SystemManagement.Repositories;
using ALog.Infrastructure.DataProvider.Foundation;
using ALog.Infrastructure.DataProvider.Foundation.Serializer;
using ALog.Infrastructure.DataProvider.SyslogEngine.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.AccessControl;

namespace ALog.Application.SyslogEngine.ApplicationData
{
    public class DalvirenAppData
    {
        public string Root { get; protected set; }

        public string Config
            => Path.Combine(Root, "config");

        public string System
            => Path.Combine(Root, "system");

        public string Log
            => Path.Combine(Root, "log");

        public string Work
            => Path.Combine(Root, "work");

        public string WorkELogC
            => Path.Combine(Work, "eLogC");

        public string Temp
            => Path.Combine(Root, "temp");

        public string Download
            => Path.Combine(Root, "download");

        public string Output
            => Path.Combine(Root, "output");

        public string MibLibrary
            => Path.Combine(Root, "mibLib");

        public string SyslogConfig
            => Path.Combine(Config, AppDefine.DALVIREN_CONFIG_FILENAME);

        public string StatisticFile
            => Path.Combine(Log, AppDefine.DALVIREN_STATISTIC_FILENAME);

        public SerializerConnectionInfo SyslogConfigConnInfo
            => new SerializerConnectionInfo()
            {
                DataSource = SyslogConfig,
                TimeoutInSec = Definitions.IO.UserInteractionTimeoutSec,
            };

        public string ProductName => AppDefine.SyslogReceiver.PRODUCT_NAME;
        public ALogProductKind ProductMode => ALogProductKind.LogServer;

        protected readonly IInternalLog logger = InternalLog.GetLogger();

        /// <summary>
        /// A null argument falls back to an app_data folder next to the program. An empty string is
        /// not treated as null and is kept as the root.
        /// </summary>
        public DalvirenAppData(string rootFolderPath = null)
        {
            var defaultPath = Path.Combine(Define.PROGRAM_FOLDER_PATH, "app_data");
            Root = rootFolderPath ?? defaultPath;
        }

        /// <summary>
        /// The parameterless Initialize runs first, so the config file exists and has been migrated
        /// before it is opened here. The TCP and UDP ports from initData then replace the stored
        /// ones inside one serializable unit of work, and nothing is saved unless Commit is
        /// reached.
        /// </summary>
        public void Initialize(InitAppData initData)
        {
            Initialize();

            using (var uow = new AssConfigUnitOfWork(SyslogConfigConnInfo, IsolationLevel.Serializable))
            {
                var repo = uow.GetRepository<ISyslogServerConfigRepository>();
                var config = repo.Find();
                config.TcpPort = initData.TcpPort;
                config.UdpPort = initData.UdpPort;
                repo.Store(config);

                uow.Commit();
            }
        }

        public void Initialize()
        {
            logger.Info("ALog Syslog Server data initialization started.");
            logger.Info("ALog Syslog Server data root directory: [" + Root + "]");

            WarmUpAssemblies();

            InitializeSubFolders();

            InitializeConfig();

            logger.Info("ALog Syslog Server data initialization finished.");
        }

        private void WarmUpAssemblies()
        {
            var ass_init = new AssConfig();

            DerivedClassManager.GetInstance().WithLogger(logger);
            DerivedClassManager.GetInstance().InitDerivedClassList();
        }

        protected void InitializeSubFolders()
        {
            // The Where is lazy, so each folder's existence is checked as the loop reaches it.
            // Only Config, Log, Temp, Output and MibLibrary are listed, so Work and Download are
            // not created here.
            var notExists = EnumerateSubfolders().Where(f => !DirectoryUtil.Exists(f));
            foreach (var folder in notExists)
            {
                DirectoryUtil.Create(folder);
                // The access rule is added only when Temp is newly created, so an existing Temp
                // folder keeps its permissions.
                if (folder.EqualsCI(Temp))
                    DirectoryUtil.AddAce(folder, "Everyone", FileSystemRights.Modify);
                logger.Info("Directory created. [{0}]", folder);
            }

            // Temp is emptied on every Initialize, whether or not it was just created. Delete
            // failures are passed to the last callback, which logs them.
            CleanUpDirectory(Temp);
        }

        private void InitializeConfig()
        {
            // A missing config file is generated with defaults first, while an existing one is
            // left as is. Migration below runs in both cases.
            if (!FileUtil.Exists(SyslogConfig))
            {
                GenerateConfig();
            }

            using (var unitOfWork = new UnitOfWorkFactory(iso => new AssConfigUnitOfWork(SyslogConfigConnInfo, iso))
                .Create(IsolationLevel.Serializable))
            {
                // The migrator reads the stored version in its constructor, so it has to be
                // created inside this unit of work before Migrate. Commit then saves the result.
                var migrator = new DalvirenConfigMigrator(unitOfWork);
                migrator.Migrate();

                unitOfWork.Commit();
            }
        }

        private void GenerateConfig()
        {
            using (var uow = new AssConfigUnitOfWork(SyslogConfigConnInfo, IsolationLevel.Serializable))
            {
                // This is called before any repository is used. A default appender is added only
                // when the stored appender list is empty.
                uow.InitializeDataSource();

                var repo = uow.GetRepository<IAppenderConfigRepository>();
                var config = repo.Find();
                if (!config.Any())
                    config.AddAppender(CreateDefaultAppender());

                repo.Store(config);

                uow.Commit();
            }
        }

        private AppenderConfigBase CreateDefaultAppender()
        {
            var name = "Default";
            var appender = new HostsAppendersConfig();

            appender.Enabled = true;
            appender.Name = name;
            // With the name "Default", the appender writes CSV files under Output\Default.
            appender.OutputRoot = Path.Combine(Output, name);
            appender.FileType = AppenderFileType.Csv;

            return appender;
        }

        private void CleanUpDirectory(string targetPath)
        {
            LoggedIO.DeleteSubfoldersAndFiles(
                    targetPath,
                    (file) =>
                    {
                        logger.Info(string.Format("Delete temporal file [{0}] [Date:{1}] [Size:{2}]", file.FullName, file.LastAccessTime, file.Length));
                    },
                    (folder) =>
                    {
                        logger.Info("Delete temporal folder [{0}] [Date:{1}]", folder.FullName, folder.LastAccessTime);
                    },
                    (ex) =>
                    {
                        logger.Info("Clean up operation failed. [Reason:" + ex.ToDetailString() + "]");
                    }
                );
        }

        /// <summary>
        /// Each read opens a separate read-committed unit of work, and the found object is returned
        /// as that unit is disposed.
        /// </summary>
        public SyslogServerConfig ReadServerConfig()
        {
            using (var uow = new AssConfigUnitOfWork(SyslogConfigConnInfo, IsolationLevel.ReadCommitted))
            {
                return uow.GetRepository<ISyslogServerConfigRepository>().Find();
            }
        }

        public AppenderConfig ReadAppenderConfig()
        {
            using (var uow = new AssConfigUnitOfWork(SyslogConfigConnInfo, IsolationLevel.ReadCommitted))
            {
                return uow.GetRepository<IAppenderConfigRepository>().Find();
            }
        }

        private IEnumerable<string> EnumerateSubfolders()
        {
            yield return Config;
            yield return Log;
            yield return Temp;
            yield return Output;
            yield return MibLibrary;
        }
    }
}
