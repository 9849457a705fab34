using System.ComponentModel;
using System.Runtime.Serialization;
using ALog.Domain.LogTargets.Syslog;
using ALog.Infrastructure.DataProvider.Foundation.Serializer;

namespace ALog.Infrastructure.DataProvider.SyslogEngine.Config
{
    /// <summary>
    /// Represents assembler data config object.
    /// @since 2.0.0.0
    /// </summary>
    [DataContract]
    [System.Serializable]
    public class AssConfig
        : IDataInitializable
    {
        /// <summary>
        /// Gets or sets data structure version.
        /// @since 2.0.0.0
        /// </summary>
        [DefaultValue(0)]
        public decimal Version { get; set; }

        /// <summary>
        /// Gets or sets server config.
        /// @since 2.0.0.0
        /// </summary>
        public SyslogServerConfig ServerConfig { get; set; }

        /// <summary>
        /// Gets or sets appender config.
        /// @since 2.0.0.0
        /// </summary>
        public AppenderConfig AppenderConfig { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AssConfig"/> class. 
        /// @since 2.0.0.0
        /// </summary>
        public AssConfig()
        {
            this.ServerConfig = new SyslogServerConfig();
            this.AppenderConfig = new AppenderConfig();
        }

        #region Implementation of IDataInitializable

        public void Initialize()
        {
        }

        #endregion
    }
}
