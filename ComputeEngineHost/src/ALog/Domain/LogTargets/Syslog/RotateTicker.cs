using ALog.Domain.TaskFoundation.Cron;
using System.Collections.Concurrent;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Rotate ticker management class
    /// </summary>
    public class RotateTicker
    {
        /// <summary>
        /// Ticker name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// fun handler for rotate by time
        /// </summary>
        public ICronJob RotateHandler { get; set; }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="handler">fun handler</param>
        public RotateTicker(string name, ICronJob handler)
        {
            // The name is used only in log lines, and several tickers may share it.
            Name = name;
            RotateHandler = handler;
        }
    }
}
