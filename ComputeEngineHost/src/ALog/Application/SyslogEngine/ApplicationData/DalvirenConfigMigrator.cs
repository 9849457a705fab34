/*
 * Brings an existing config file up to the current version inside a unit of work supplied by the
 * caller, who commits it. The stored version is read once at construction, and each step compares
 * against that value. Migrate then records V103 as the version, whatever the starting value was.
 */
using ALog.Domain.Common;
using ALog.Domain.SystemManagement.Model;
using ALog.Domain.SystemManagement.Repositories;

namespace ALog.Application.SyslogEngine.ApplicationData
{
    public class DalvirenConfigMigrator
    {
        private readonly IUnitOfWork _uow;
        private readonly decimal _fromVersion;

        private readonly IInternalLog logger;

        public DalvirenConfigMigrator(IUnitOfWork uow)
        {
            _fromVersion = uow.GetRepository<IConfigVersionRepository>().Find();
            _uow = uow;
            logger = InternalLog.GetLogger();
        }

        public void Migrate()
        {
            logger.Info(string.Format("Migration starts. dalviren_config.xml version :[{0}]", _fromVersion));

            MigrateAppenderConfig();
            _uow.GetRepository<IConfigVersionRepository>().Store(DalvirenConfigVersion.V103);

            logger.Info("Migration ends.");
        }

        private void MigrateAppenderConfig()
        {
            // Only files older than V101 are changed, and in that case every appender is switched
            // to the SQLite database file type.
            if(_fromVersion < DalvirenConfigVersion.V101)
            {
                var appConfig = _uow.GetRepository<IAppenderConfigRepository>().Find();
                foreach (var elm in appConfig.AppenderList)
                {
                    elm.FileType = Domain.LogTargets.Syslog.AppenderFileType.SQLiteDB;
                }

                logger.Info("MigrateAppenderConfig was executed.");
            }
        }
    }
}
