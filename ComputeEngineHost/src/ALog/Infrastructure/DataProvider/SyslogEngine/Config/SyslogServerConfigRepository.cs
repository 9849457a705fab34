/*
 * Reads and replaces the syslog server section of the shared AssConfig document, in the same
 * pattern as the appender and version repositories.
 */
using ALog.Domain.LogTargets.Syslog;
using ALog.Domain.SystemManagement.Repositories;
using ALog.Infrastructure.DataProvider.Foundation.Serializer;

namespace ALog.Infrastructure.DataProvider.SyslogEngine.Config
{
    /// <summary>
    /// Represents an syslog server config repository.
    /// @since 2.0.0.0
    /// </summary>
    public class SyslogServerConfigRepository
        : XmlSerializerRepository<AssConfig>, ISyslogServerConfigRepository
    {
        #region Implementation of ISyslogServerConfigRepository

        public SyslogServerConfig Find()
        {
            // Selects just ServerConfig; the AssConfig constructor fills it with a default
            // instance.
            return DataContext.Query<SyslogServerConfig>(data => data.ServerConfig);
        }

        public void Store(SyslogServerConfig config)
        {
            var data = DataContext.Read();
            data.ServerConfig = config;

            // The whole document, with only ServerConfig swapped, goes back to Update, as on first
            // initialization.
            DataContext.Update(data);
        }

        #endregion
    }
}
