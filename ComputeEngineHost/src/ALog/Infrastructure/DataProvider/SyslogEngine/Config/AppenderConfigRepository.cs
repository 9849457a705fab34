/*
 * Reads and replaces the appender section of the shared AssConfig document, which also holds the
 * version and server sections handled by sibling repositories.
 */
using ALog.Domain.LogTargets.Syslog;
using ALog.Domain.SystemManagement.Repositories;
using ALog.Infrastructure.DataProvider.Foundation.Serializer;

namespace ALog.Infrastructure.DataProvider.SyslogEngine.Config
{
    /// <summary>
    /// Represents an appender config repository.
    /// @since 2.0.0.0
    /// </summary>
    public class AppenderConfigRepository
        : XmlSerializerRepository<AssConfig>, IAppenderConfigRepository
    {
        #region Implementation of IAppenderConfigRepository

        public AppenderConfig Find()
        {
            // Projects only the AppenderConfig property out of the stored document.
            return DataContext.Query<AppenderConfig>(data => data.AppenderConfig);
        }

        public void Store(AppenderConfig appenderConfig)
        {
            // Loads the whole document first so that replacing the appender section leaves Version
            // and ServerConfig as they were read.
            var data = DataContext.Read();
            data.AppenderConfig = appenderConfig;

            DataContext.Update(data);
        }

        #endregion
    }
}
