/*
 * Pairs a parsed five-field schedule with a delegate, and runs the delegate on a fresh thread
 * whenever the daemon passes in a time that matches. If the previous run's thread is still
 * running, that minute's trigger is skipped, not queued. Abort stops the thread that was started
 * most recently.
 */
using ALog.Domain.Common;
using System;
using System.Threading;

namespace ALog.Domain.TaskFoundation.Cron
{
    /// <summary>
    /// Represents a cron JOB.
    /// </summary>
    public class CronJob : ICronJob
    {
        /// <summary>
        /// The lock object.
        /// </summary>
        private readonly object lockObj = new object();

        /// <summary>
        /// Holds the cron schedule interface.
        /// </summary>
        private readonly ICronSchedule cronSchedule;

        /// <summary>
        /// Holds the threading start record.
        /// </summary>
        private readonly ThreadStart threadStart;

        /// <summary>
        /// Holds the thread instance.
        /// </summary>
        private Thread currentThread;

        /// <summary>
        /// Initializes a new instance of the <see cref="CronJob"/> class.
        /// </summary>
        /// <param name="schedule">The schedule string.</param>
        /// <param name="threadStart">The delegated method.</param>
        public CronJob(string schedule, ThreadStart threadStart)
        {
            try
            {
                // A parse failure is rethrown after the raw expression is attached under the key
                // "Expression", so whoever catches the exception can see which schedule was
                // rejected.
                this.cronSchedule = new CronSchedule(schedule);
            }
            catch (ArgumentException e)
            {
                e.AddData("Expression", schedule);
                throw;
            }

            this.threadStart = threadStart;

            // The thread created here is never started; its only purpose is that the state check
            // in Execute and the call in Abort have a non-null thread before the first run.
            this.currentThread = new Thread(threadStart);
        }

        /// <summary>
        /// Executes a job.
        /// </summary>
        /// <param name="currentTime">Current date and time</param>
        public void Execute(DateTime currentTime)
        {
            lock (this.lockObj)
            {
                // Both the schedule test and the thread swap happen under the lock, so concurrent
                // Execute calls cannot start two threads for the same match.
                if (!this.cronSchedule.IsTime(currentTime))
                {
                    return;
                }

                // While the previous run still reports Running, this minute is dropped and not
                // retried later.
                if (this.currentThread.ThreadState == ThreadState.Running)
                {
                    return;
                }

                // A Thread object can be started only once, so every run needs a new one; the
                // field then points at the latest run for the next state check and for Abort.
                this.currentThread = new Thread(this.threadStart);
                this.currentThread.Start();
            }
        }

        /// <summary>
        /// Abort and dispose the timer job.
        /// </summary>
        public void Abort()
        {
            // Thread.Abort on .NET Framework raises ThreadAbortException inside the job's thread.
            this.currentThread.Abort();
        }
    }
}
