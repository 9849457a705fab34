using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Infrastructure.DataProvider.Foundation;
using ALog.Infrastructure.DataProvider.Foundation.Serializer;

namespace ALog.Infrastructure.DataProvider.SyslogEngine.Config
{
    /// <summary>
    /// Represents assembler data unit of work.
    /// @since 2.0.0.0
    /// </summary>
    public class AssConfigUnitOfWork : BaseUnitOfWork<XmlDataContext<AssConfig>, SerializerConnectionInfo>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AssConfigUnitOfWork"/> class. 
        /// @since 2.0.0.0
        /// </summary>
        /// <param name="connInfo">Serializer connection info.</param>
        /// <param name="iso">IsolationLevel</param>
        public AssConfigUnitOfWork(SerializerConnectionInfo connInfo, System.Data.IsolationLevel iso)
            : base(connInfo, iso)
        {
        }

        #region Overrides of BaseUnitOfWork<XmlDataContext<AssConfig>,SerializerConnectionInfo>

        public override void InitializeDataSource()
        {
            // Check data source config file existence.
            if (DataContext.TargetFile.Exists)
            {
                return;
            }

            // Create data source file.
            InternalLog.GetLogger().Info("ALog Syslog Server config file not found. initializing... [{0}]",
                                         DataContext.TargetFile.FullName);
            DirectoryUtil.CreateAllFolder(DataContext.TargetFile.FullName);

            // Initializing the data source.
            AssConfig config = new AssConfig();
            DataContext.Update(config);
        }

        public override void InitializeRepositories()
        {
            AvailableRepositoryTypes.Add(typeof (ConfigVersionRepository));
            AvailableRepositoryTypes.Add(typeof (SyslogServerConfigRepository));
            AvailableRepositoryTypes.Add(typeof(AppenderConfigRepository));
        }

        #endregion
    }
}
