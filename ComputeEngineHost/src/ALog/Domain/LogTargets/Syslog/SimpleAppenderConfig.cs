/*
 * Settings for a single appender that writes all messages to one output root, rotating files on a
 * five-field cron schedule or by size. By default it rotates hourly at minute 30 and at 100 MiB.
 * MakeInstance wraps this object in runtime parameters and builds a SimpleAppender.
 * AppenderAbortAction is a runtime-only callback that is left out of both serializers.
 */
using ALog.Domain.Common;
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents a Syslog appender.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SimpleAppenderConfig : AppenderConfigBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleAppenderConfig"/> class.
        /// </summary>
        public SimpleAppenderConfig()
        {
            // DefaultSchedule is an instance field initialized before this body runs, so the
            // schedule starts as "30 * * * *".
            this.Schedule = this.DefaultSchedule;
            // 104857600 bytes is 100 × 1024 × 1024, or 100 MiB.
            this.RotateSize = 104857600L;
            // The default handler ignores the exception and just stops the appender that failed.
            this.AppenderAbortAction = (SimpleAppender appender, Exception ex) =>
            {
                appender.Stop();
            };
        }

        /// <summary>
        /// Makes an appender instance
        /// Check type of this object and instantiates.
        /// Implemets for polymorphism.
        /// </summary>
        /// <returns>Instanciated object</returns>
        public override object MakeInstance(RotateTickerManager rotateTickerManager, CancellationToken cancellationToken, IInternalLog logger)
        {
            // Unlike HostsAppendersConfig, the logger is passed along unchanged here, so it may be
            // null.
            return new SimpleAppender(new AppenderRuntimeParameters<SimpleAppenderConfig>(this)
            {
                Logger = logger,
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
        /// Gets or sets Appender crontab schedule: five items format
        /// </summary>
        [DataMember]
        public string Schedule { get; set; }

        /// <summary>
        /// Gets or sets rotate size in bytes
        /// </summary>
        [DataMember]
        public long RotateSize { get; set; }

        /// <summary>
        /// Gets or sets appender Abort occurred event handler.
        /// Sometimes abended by syslog file writer error.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public Action<SimpleAppender, Exception> AppenderAbortAction { get; set; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Formated string representation of this object</returns>
        public override string ToString()
        {
            // Only the serialized settings appear; the abort callback is left out.
            var sb = new StringBuilder();
            sb.Append("SimpleAppenderConfig");
            sb.Append($"[Name:{this.Name}]");
            sb.Append($"[Enabled:{this.Enabled}]");
            sb.Append($"[OutputRoot:{this.OutputRoot}]");
            sb.Append($"[Schedule:{this.Schedule}]");
            sb.Append($"[RotateSize:{this.RotateSize}]");
            // The output ends with a line break.
            sb.AppendLine();

            return sb.ToString();
        }
    }
}
