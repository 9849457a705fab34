/*
 * Abstract base for serializable appender settings: a name, an enabled flag and an output file
 * type. Each subclass overrides MakeInstance to build its matching appender and returns it as
 * object, and AppenderManager turns it into an IAppender through a dynamic cast. DefaultSchedule,
 * "30 * * * *", has 30 in the minute field, so it fires once an hour at half past. The
 * parameterless constructor leaves Name null, Enabled false and FileType at its enum default; only
 * the named constructor sets Csv.
 */
using ALog.Domain.Common;
using System;
using System.Runtime.Serialization;
using System.Threading;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents the extendable base abstract class of the appender configuration.
    /// DataContract of the syslog server configuration
    /// </summary>
    [Serializable]
    [DerivedContained]
    public abstract class AppenderConfigBase
    {
        /// <summary>
        /// Default format to rotate file.
        /// </summary>
        public readonly string DefaultSchedule = "30 * * * *";

        /// <summary>
        /// Creates appender instance that provides polymorphism.
        /// </summary>
        /// <param name="rotateTickerManager">The <see cref="RotateTickerManager"/>object</param>
        /// <param name="cancellationToken">The <see cref="CancellationToken"/>object</param>
        /// <param name="logger"><see cref="IInternalLog"/>Logger</param>
        /// <returns>An new instance of an <see cref="IAppender"/>object</returns>
        public abstract object MakeInstance(RotateTickerManager rotateTickerManager, CancellationToken cancellationToken, IInternalLog logger);

        /// <summary>
        /// Initializes a new instance of the <see cref="AppenderConfigBase"/> class.
        /// </summary>
        protected AppenderConfigBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AppenderConfigBase"/> class.
        /// </summary>
        /// <param name="name">The appender name</param>
        /// <param name="enabled">If this appender is enabled or not. Default is true</param>
        protected AppenderConfigBase(string name, bool enabled = true)
        {
            // Enabled defaults to true when the named constructor is used, unlike the
            // parameterless one, which leaves it false.
            this.Name = name;
            this.Enabled = enabled;
            // FileType is set to Csv only on this path; subclasses that use the parameterless
            // constructor must set it themselves.
            this.FileType = AppenderFileType.Csv;
        }

        /// <summary>
        /// Gets or sets whether the appender is outputted or not.
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets Appender name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// File extensions to be outputted.
        /// </summary>
        [DataMember]
        public AppenderFileType FileType { get; set; }
    }
}
