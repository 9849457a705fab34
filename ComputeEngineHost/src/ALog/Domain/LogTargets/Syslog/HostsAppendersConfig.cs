/*
 * Settings for an appender that writes messages grouped by source host, not into one shared file.
 * It has its own output root, a default rotate schedule and size for hosts without their own
 * entry, and a flag for per-host directories. Per-host SimpleAppenderConfig entries live in
 * Appenders, which is excluded from serialization and therefore exists only when filled in at run
 * time. MakeInstance wraps this object in runtime parameters and builds a HostsAppender.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents a multiple appender.
    /// Differs from simple appender by writing path.
    /// </summary>
    [Serializable]
    [DataContract]
    public class HostsAppendersConfig : AppenderConfigBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HostsAppendersConfig"/> class.
        /// </summary>
        public HostsAppendersConfig()
        {
            // The base parameterless constructor sets nothing, so the enabled flag and the fixed
            // name "HostsAppenders" are set here.
            this.Enabled = true;
            this.Name = "HostsAppenders";
            // Appenders starts empty; because the serializers ignore it, it never comes back from
            // stored configuration.
            this.Appenders = new List<SimpleAppenderConfig>();
            this.DefaultRotateSchedule = this.DefaultSchedule;
            // 104857600 bytes is 100 MiB, the same default as SimpleAppenderConfig.RotateSize.
            this.DefaultRotateSize = 104857600L;
            // The per-host directory option is off by default.
            this.MakeHostNameDirectory = false;
            // FileType must be set here because the base constructor that would set Csv is not the
            // one used.
            this.FileType = AppenderFileType.Csv;
        }

        /// <summary>
        /// Makes an appender instance
        /// Check type of this object and instantiates.
        /// Implemets for polymorphism.
        /// </summary>
        /// <returns>Instanciated object</returns>
        public override object MakeInstance(RotateTickerManager rotateTickerManager, CancellationToken cancellationToken, IInternalLog logger)
        {
            // A null logger is replaced with NullLog so the appender always receives a logger.
            return new HostsAppender(new AppenderRuntimeParameters<HostsAppendersConfig>(this)
            {
                Logger = logger ?? new NullLog(),
                RotateTickerManager = rotateTickerManager,
                CancellationToken = cancellationToken
            });
        }

        /// <summary>
        /// Gets or sets output root path.
        /// </summary>
        [DataMember]
        public string OutputRoot { get; set; }

        /// <summary>
        /// Gets or sets Cron based schedule.
        /// To be applied when Appender has no overriding config.
        /// </summary>
        [DataMember]
        public string DefaultRotateSchedule { get; set; }

        /// <summary>
        /// Gets or sets ratate size in bytes
        ///  To be applied when Appender has no overriding config.
        /// </summary>
        [DataMember]
        public long DefaultRotateSize { get; set; }

        /// <summary>
        /// Gets or sets an array of appender configuration.
        /// If set, then appear/run in priority to topmost class properties.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public List<SimpleAppenderConfig> Appenders { get; set; }

        /// <summary>
        /// Gets or sets whether make directory by source host name or not.
        /// </summary>
        [DataMember]
        public bool MakeHostNameDirectory { get; set; }
    }
}
