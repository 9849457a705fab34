/*
 * Gets and sets the decimal data structure version kept at the root of the shared AssConfig
 * document.
 */
using ALog.Domain.SystemManagement.Repositories;
using ALog.Infrastructure.DataProvider.Foundation.Serializer;

namespace ALog.Infrastructure.DataProvider.SyslogEngine.Config
{
    /// <summary>
    /// Represents a configuration version repository.
    /// @since 2.0.0.0
    /// </summary>
    public class ConfigVersionRepository
        : XmlSerializerRepository<AssConfig>, IConfigVersionRepository
    {
        #region Implementation of IConfigVersionRepository

        public decimal Find()
        {
            // The unit of work initializes a missing file with a new AssConfig, whose Version is
            // 0.
            return DataContext.Query<decimal>(data => data.Version);
        }

        public void Store(decimal version)
        {
            // Reading and updating the whole document keeps both config sections intact.
            var data = DataContext.Read();
            data.Version = version;

            DataContext.Update(data);
        }

        #endregion
    }
}
