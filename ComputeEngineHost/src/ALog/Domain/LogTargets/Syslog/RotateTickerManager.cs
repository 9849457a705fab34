using ALog.Domain.Common;
using ALog.Domain.TaskFoundation.Cron;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Tickers management class
    /// </summary>

    public class RotateTickerManager : IDisposable
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger">Internal log writer</param>
        public RotateTickerManager(IInternalLog logger = null)
        {
            // Cron jobs do not fire until Start is called.
            isRunning = false;
            // With no logger given, a NullLog is used so later log calls never need null checks.
            this.logger = logger ?? new NullLog();
            daemon = new CronDaemon();
        }
        /// <summary>
        /// Start RotateManager
        /// </summary>
        public void Start()
        {
            lock (lockObj)
            {
                logger.Info($"Start RotateTicker.");
                daemon.Start();
                isRunning = true;
            }
        }
        /// <summary>
        /// Stop RotateManager
        /// </summary>
        public void Stop()
        {
            lock (lockObj)
            {
                // Stop is safe to call more than once; only the first call stops the daemon.
                if (!isRunning) return;

                logger.Info($"Stop RotateTicker.");
                daemon.Stop();
                isRunning = false;
            }
        }
        /// <summary>
        /// Add Ticker
        /// </summary>
        /// <param name="name">Ticker name</param>
        /// <param name="schedule">Ticker schedule [cron]</param>
        /// <param name="action">Time rotate function</param>
        /// <returns><see cref="RotateTicker"/></returns>
        /// <remarks>
        /// The second argument schedule have to be in the form of "* * * * *"
        /// 
        /// => https://en.wikipedia.org/wiki/Cron
        /// In short, the space-separated fields, in order, represent:
        ///     [MINUTE HOUR DAY_OF_MONTH MONTH DAY_OF_WEEK]
        /// 
        /// e.g.
        ///     0 17 * * 1-5 represents administrator job that will run at 05:00 pm, Monday to Friday only.
        /// </remarks>
        public RotateTicker AddTicker(string name, string schedule, ThreadStart action)
        {
            // Just Validation
            if (!ValidateSchedule(schedule))
            {
                // A null result means this appender has no time rotation and only rotates by size;
                // callers must accept null.
                logger.Info($"Time rotate schedule is invalid.  Time rotation is going to be disabled. [schedule:{schedule}]");
                return null;
            }
            // Jobs can be added before or after Start, because the daemon is only started in
            // Start.
            ICronJob handler = daemon.AddJob(schedule, action); ;
            RotateTicker result = new RotateTicker(name, handler);

            logger.Info($"Add Ticker. [Name:{name}]");
            // Return RotateTicker
            return result;
        }
        private bool ValidateSchedule(string schedule)
        {
            try
            {
                // Parsing is used only to validate; an ArgumentException marks the expression as
                // invalid.
                var cron = new CronSchedule(schedule);
                logger.Info($"Validating Expression{cron.GetExpression()}");
                return true;
            }
            catch (ArgumentException )
            {
                return false;
            }
        }
        /// <summary>
        /// Delete Ticker
        /// </summary>
        public bool DeleteTicker(RotateTicker toBeDeleted)
        {
            // Does not take lockObj, so it can run while Start or Stop is in progress.
            bool result = daemon.DeleteJob(toBeDeleted.RotateHandler);
            logger.Info($"Delete Ticker. [Name:{toBeDeleted.Name}]");
            return result;
        }
        public void Dispose()
        {
            Stop();
        }
        private readonly object lockObj = new();
        private readonly CronDaemon daemon;
        private readonly IInternalLog logger;
        private volatile bool isRunning = false;
    }
}
