/*
 * Base for periodic background checks: a subclass supplies Name, an interval and MainProcess. A
 * one-shot timer runs MainProcess and then re-arms itself, so timer runs never overlap. Setup and
 * Resume schedule a run three seconds ahead, Pause and TearDown stop the timer, and TearDown also
 * disposes it. A failing run doubles the wait before the next attempt, and a successful run
 * restores the subclass interval.
 */
using ALog.Domain.Common;
using System;
using System.Threading;

namespace ALog.Domain.Common
{
    public abstract class SystemWatchDog
    {
        public abstract string Name { get; }
        protected abstract int WatchIntervalInSec { get; }

        /// <summary>
        /// The timer is created with no due time, so nothing runs until Setup or Resume. Exceptions
        /// that escape the callback are swallowed so they never reach the timer thread.
        /// </summary>
        protected SystemWatchDog()
        {
            this.logger = InternalLog.GetLogger();
            this.timer = new Timer(state =>
            {
                try
                {
                    this.CallbackMainProcess();
                }
                catch (Exception)
                {
                }
            });
        }

        public void Setup()
        {
            lock (_operationLockObj)
            {
                // One-shot schedule with an infinite period; each run schedules the next one
                // itself.
                this.timer.Change(3000, Timeout.Infinite);
                this.logger.Info("watchdog timer started. [{0}]", this.Name);
                this.actualIntervalInSec = this.WatchIntervalInSec;
            }
        }
        /// <summary>
        /// After TearDown the timer is disposed, so later calls to Setup, Resume or Pause would
        /// throw ObjectDisposedException. A run already in progress finishes, and SetNextInvoke
        /// ignores its rescheduling error.
        /// </summary>
        public void TearDown()
        {
            lock (_operationLockObj)
            {
                this.timer.Change(Timeout.Infinite, Timeout.Infinite);
                this.timer.Dispose();
                this.logger.Info("watchdog timer stopped. [{0}] ", this.Name);
            }
        }
        public void Resume()
        {
            lock (_operationLockObj)
            {
                this.timer.Change(3000, Timeout.Infinite);
                this.logger.Info("watchdog timer resumed. [{0}]", this.Name);
            }
        }
        public void Pause()
        {
            lock (_operationLockObj)
            {
                this.timer.Change(Timeout.Infinite, Timeout.Infinite);
                this.logger.Info("watchdog timer paused. [{0}]", this.Name);
            }
        }
        /// <summary>
        /// Runs MainProcess at once on the caller's thread under the operation lock, not the timer
        /// lock. Its exceptions go to the caller, and it leaves the schedule and the backoff
        /// interval untouched.
        /// </summary>
        public void Execute()
        {
            lock (_operationLockObj)
            {
                this.MainProcess();
            }
        }

        private int actualIntervalInSec = 0;
        /// <summary>
        /// 86,400 seconds.
        /// </summary>
        private const int MAX_INVOKE_INTERVAL_SEC = 24 * 60 * 60; // 1 day
        private readonly Timer timer;
        private readonly IInternalLog logger;
        private readonly object _operationLockObj = new object();
        private readonly object _timerLockObj = new object();

        private void CallbackMainProcess()
        {
            lock (_timerLockObj)
            {
                I18NFoundation.PrimaryI18N.SetAsCurrentContextI18N();
                this.logger.Debug("watchdog started. [{0}] [I18N:{1}]", this.Name, I18NFoundation.CurrentI18N);
                try
                {
                    this.MainProcess();
                }
                catch (Exception e)
                {
                    // The interval doubles while it is below one day, so it can end above one day.
                    // With a 60-second interval, repeated failures wait 120, 240 and so on up to
                    // 61,440, then 122,880 seconds, where the wait stays until a run succeeds.
                    this.actualIntervalInSec = (this.actualIntervalInSec >= MAX_INVOKE_INTERVAL_SEC) ? this.actualIntervalInSec : this.actualIntervalInSec * 2;
                    this.logger.Info("watchdog finished. [{0}] [next:{1}secs later] [error:{2}]", this.Name, this.actualIntervalInSec, e.ToDetailString());
                    this.SetNextInvoke(this.actualIntervalInSec);
                    return;
                }
                this.actualIntervalInSec = this.WatchIntervalInSec;
                this.logger.Debug("watchdog finished. [{0}] [next:{1}secs later]", this.Name, this.actualIntervalInSec);
                this.SetNextInvoke(this.actualIntervalInSec);
            }
        }
        /// <summary>
        /// ObjectDisposedException arises when TearDown disposed the timer during the run; the
        /// watchdog then simply stops.
        /// </summary>
        private void SetNextInvoke(int intervalSec)
        {
            try
            {
                this.timer.Change(intervalSec * 1000, Timeout.Infinite);
            }
            catch (ObjectDisposedException)
            {
                // ignorable
                return;
            }
        }
        protected abstract void MainProcess();
    }
}
