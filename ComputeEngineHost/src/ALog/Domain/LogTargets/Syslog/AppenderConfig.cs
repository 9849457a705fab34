/*
 * Holds the serialized list of appender settings. Entries may be any AppenderConfigBase subclass,
 * such as the single-file or per-host kinds. Callers check Any, add entries with AddAppender and
 * walk them through ListAppenders, usually turning each one into a running appender.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents appender configuration.
    /// </summary>
    [Serializable]
    [DataContract]
    public class AppenderConfig
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AppenderConfig"/> class.
        /// </summary>
        public AppenderConfig()
        {
            // The list starts empty, so Any returns false and AddAppender works on a freshly built
            // instance.
            this.AppenderList = new List<AppenderConfigBase>();
        }

        /// <summary>
        /// Gets Syslog appenders.
        /// </summary>
        [DataMember]
        public List<AppenderConfigBase> AppenderList;

        /// <summary>
        /// If there is any appender configured or not
        /// </summary>
        /// <returns>True if appender exists, else false</returns>
        public bool Any()
        {
            // This is LINQ Any over the list, so it only tells whether any entries exist; it does
            // not check whether they are Enabled.
            return this.AppenderList.Any();
        }

        /// <summary>
        /// Lists IAppender
        /// </summary>
        /// <returns>An IEnumerable of AppenderConfigBase</returns>
        public IEnumerable<AppenderConfigBase> ListAppenders()
        {
            // The backing list itself is returned, not a snapshot, so adding entries while the
            // result is being enumerated makes the enumeration throw.
            return this.AppenderList;
        }

        /// <summary>
        /// Add appender
        /// </summary>
        /// <param name="appender">Appender to be added</param>
        public void AddAppender(AppenderConfigBase appender)
        {
            this.AppenderList.Add(appender);
        }
    }
}
