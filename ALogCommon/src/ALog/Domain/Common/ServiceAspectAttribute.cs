/*
 * Method attribute that holds a transaction isolation level and an automatic logging mode. By
 * default it uses Unspecified and None, and UseTransaction is true only when a concrete isolation
 * level has been set.
 */
using System;
using System.Data;

namespace ALog.Domain.Common
{
    /// <summary>
    /// Entry-execという固定値がまとわりつくので、予め基本形を保持しておく。
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
    public class ServiceAspectAttribute : Attribute
    {
        /// <summary>
        /// Returns a new instance on every access, so changing one result never affects another
        /// caller.
        /// </summary>
        public static ServiceAspectAttribute DefaultAspect
        {
            get
            {
                return new ServiceAspectAttribute();
            }
        }

        public ServiceAspectAttribute()
        {
            TxLevel = IsolationLevel.Unspecified;
            AutoLog = LoggingModes.None;
        }

        public IsolationLevel TxLevel { get; set; }

        public LoggingModes AutoLog { get; set; }

        public bool UseTransaction { get { return TxLevel != IsolationLevel.Unspecified; } }
    }
}
