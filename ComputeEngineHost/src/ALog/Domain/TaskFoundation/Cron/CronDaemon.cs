/*
 * Runs registered jobs at most once per wall-clock minute, driven by a repeating 15-second timer.
 * AddJob builds a CronJob from a five-field expression and adds it to a shared list. On each tick,
 * ElapseTimer checks whether the minute has changed and, if so, hands the current time to every
 * job, and each job decides for itself whether to start. One lock guards the job list, the timer
 * calls and lastTime, so adding or deleting jobs never overlaps a dispatch. Start begins ticking;
 * Stop halts the timer and calls Abort on every job.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Timers;

namespace ALog.Domain.TaskFoundation.Cron
{
    /// <summary>
    /// Represents scheduler, cron.
    /// </summary>
    public class CronDaemon : ICronDaemon
    {
        /// <summary>
        /// Specifies the scheduler probation time.
        /// </summary>
        private static readonly TimeSpan defaultTimeSpan = new TimeSpan(0, 0, 15);

        /// <summary>
        /// The lock object.
        /// </summary>
        private readonly object lockObj;

        /// <summary>
        /// Represents the scheduler.
        /// </summary>
        private readonly Timer timer;

        /// <summary>
        /// Holds the cron jobs.
        /// </summary>
        private readonly List<ICronJob> cronJobs;

        /// <summary>
        /// Holds the last event trigger date and time.
        /// </summary>
        private DateTime lastTime;

        /// <summary>
        /// Initializes a new instance of the <see cref="CronDaemon"/> class.
        /// </summary>
        public CronDaemon()
        {
            this.lockObj = new object();

            // A 15-second interval gives about four ticks per minute, so a new minute is noticed
            // within 15 seconds of starting.
            this.timer = new Timer(defaultTimeSpan.TotalMilliseconds);
            this.cronJobs = new List<ICronJob>();
            // Seeding with the creation time means the minute the daemon is built in never
            // dispatches; the first dispatch happens in the next minute.
            this.lastTime = TimeUtil.Now();

            // AutoReset keeps the timer firing repeatedly instead of once, and Elapsed runs on a
            // thread-pool thread, which is why ElapseTimer takes the lock.
            this.timer.AutoReset = true;
            this.timer.Elapsed += this.ElapseTimer;
        }

        /// <summary>
        /// Register a new cron job
        /// </summary>
        /// <param name="schedule">Cron expression including 5 components(min, hour, day, month, DOW)</param>
        /// <param name="action">Operation to trigger</param>
        /// <returns>An interface of the job</returns>
        public ICronJob AddJob(string schedule, System.Threading.ThreadStart action)
        {
            // Jobs are created and added under the same lock ElapseTimer holds, so a dispatch
            // never enumerates the list while it is being changed.
            lock (this.lockObj)
            {
                try
                {
                    var job = new CronJob(schedule, action);
                    this.cronJobs.Add(job);

                    return job;
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Delete a job
        /// </summary>
        /// <param name="cronJob">Job to be deleted</param>
        /// <returns>if successfully deleted then true</returns>
        public bool DeleteJob(ICronJob cronJob)
        {
            lock (this.lockObj)
            {
                try
                {
                    // Removal goes by reference; a job that is not in the list returns false and
                    // leaves the list unchanged.
                    return this.cronJobs.Remove(cronJob);
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Starts scheduling.
        /// </summary>
        public void Start()
        {
            lock (this.lockObj)
            {
                this.timer.Start();
            }
        }

        /// <summary>
        /// Stops scheduling.
        /// </summary>
        public void Stop()
        {
            lock (this.lockObj)
            {
                // The timer stops first so that no new dispatch starts while the jobs are being
                // aborted.
                this.timer.Stop();
                foreach (ICronJob job in this.cronJobs)
                {
                    job.Abort();
                }
            }
        }

        /// <summary>
        /// Called on the scheduler's triggered event.
        /// </summary>
        /// <param name="sender">Event sender object</param>
        /// <param name="e">Event behaviors</param>
        private void ElapseTimer(object sender, ElapsedEventArgs e)
        {
            lock (this.lockObj)
            {
                DateTime now = TimeUtil.Now();
                // Only the minute field is compared. For example, with lastTime at 10:04:50, a
                // tick at 10:05:05 sees 5 ≠ 4 and dispatches; a tick at 10:05:20 sees 5 = 5 and
                // returns.
                if (now.Minute == this.lastTime.Minute)
                {
                    return;
                }

                // lastTime is updated before the jobs run, so the remaining ticks in this minute
                // return early.
                this.lastTime = now;
                foreach (ICronJob job in this.cronJobs)
                {
                    // Execute only tests the schedule and starts a thread, so the lock is held
                    // only briefly rather than for the length of the job.
                    job.Execute(now);
                }
            }
        }
    }
}
