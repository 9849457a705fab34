/*
 * Wraps one in-memory Quartz scheduler that runs tasks described by ALogTaskConfig, keyed by the
 * config's job name and group. Configs are turned into a job detail and triggers and registered,
 * and each trigger is given the job's task context. Add, update, delete, status and manual-run
 * calls serialize on lockObj, which is also handed to the firing trigger listener. Status is
 * assembled from the live task context, the trigger fire times and the last stored run result.
 * Stopping interrupts the running jobs that support interruption and then polls until none remain
 * or a timeout passes.
 */
using ALog.Domain.Common;
using Quartz;
using Quartz.Core;
using Quartz.Impl;
using Quartz.Simpl;
using Quartz.Spi;
using Quartz.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace ALog.Domain.TaskFoundation
{
    // Try to make common ALogScheduler except for threading issue
    public class ALogTaskScheduler
    {
        //////////////////////////////////////////////////////////////////////////////
        // Definition of inner classes
        public class RandomEx : Random
        {
            public RandomEx(int seed) : base(seed)
            {
            }

            /// <summary>
            /// Negates the base result, so for maxValue 10 it returns a value from -9 to 0 instead
            /// of 0 to 9; only this overload is changed.
            /// </summary>
            public override int Next(int maxValue)
            {
                return -base.Next(maxValue);
            }
        }

        /// <summary>
        /// Built once in the constructor and never replaced, so every method works on the same
        /// Quartz instance.
        /// </summary>
        private readonly IScheduler scheduler;

        /// <summary>
        /// Passed into each job detail and also used directly to read the last run result and its
        /// log entries.
        /// </summary>
        private IUnitOfWorkFactory systemUowFactory;

        private object appData;

        /// <summary>
        /// The same object is given to ALogTaskFiringTriggerListener, so trigger firing and the
        /// locked methods here synchronize on one monitor.
        /// </summary>
        private object lockObj = new object();

        /// <summary>
        /// With the defaults, up to 50 jobs run at once and a trigger more than 60 seconds late is
        /// treated as misfired by the RAM job store.
        /// </summary>
        public ALogTaskScheduler(IUnitOfWorkFactory uowFactory, object appData, int maxThreads = 50, int misfireThresholdSec = 60)
        {
            systemUowFactory = uowFactory;
            this.appData = appData;

            scheduler = CreateQuartzScheduler(maxThreads, misfireThresholdSec);
            scheduler.ListenerManager.AddTriggerListener(new ALogTaskFiringTriggerListener(lockObj));
        }

        public void Start()
        {
            scheduler.Start();
            InternalLog.GetLogger().Info("Start ALog Task Scheduler.");
        }

        public void Pause()
        {
            scheduler.Standby();
            InternalLog.GetLogger().Info("Pause ALog Task Scheduler");
        }

        /// <summary>
        /// Standby is tested first, so a scheduler that is both started and in standby reports
        /// Pause rather than Start.
        /// </summary>
        public SchedulerStatus GetSchedulerState()
        {
            if (scheduler.InStandbyMode)
            {
                return SchedulerStatus.Pause;
            }
            else if (scheduler.IsStarted)
            {
                return SchedulerStatus.Start;
            }
            else if (scheduler.IsShutdown)
            {
                return SchedulerStatus.Shutdown;
            }
            else
            {
                return SchedulerStatus.Undefined;
            }
        }

        /// <summary>
        /// Running jobs that implement IInterruptableJob are interrupted before shutdown; other
        /// jobs are left to finish or are waited on as wait dictates.
        /// </summary>
        public void Shutdown(bool wait)
        {
            foreach (IJobExecutionContext context in scheduler.GetCurrentlyExecutingJobs().Cast<IJobExecutionContext>())
            {
                var job = context.JobInstance as IInterruptableJob;
                if (job != null)
                {
                    job.Interrupt();
                }
            }

            // delegate to scheduler.Shutdown
            // This process is waitable.
            scheduler.Shutdown(wait);
        }

        /// <summary>
        /// Must run under lockObj so the trigger listener cannot fire a half-registered job.
        /// </summary>
        public void AddTask(ALogTaskConfig config)
        {
            lock (lockObj)
            {
                // Create JobDetail and Triggers from config.
                IJobDetail jobDetail = config.CreateJobDetail(systemUowFactory, appData);
                List<ITrigger> triggers = config.CreateTriggers();

                // The replace flag set to true lets an existing job with the same key be
                // overwritten by the new detail.
                scheduler.AddJob(jobDetail, true);
                foreach (ITrigger trigger in triggers)
                {
                    // Each trigger carries the job detail's task context, so status changes made
                    // through a trigger are seen on the same context object.
                    trigger.SetTaskContext(jobDetail.GetTaskContext());
                    scheduler.ScheduleJob(trigger);
                }

                // Setting the pause state
                if (config.IsEnabled)
                {
                    // Triggers are looked up again by job key instead of reusing the local list,
                    // so every trigger the scheduler holds for that job is paused or resumed.
                    foreach (ITrigger trigger in scheduler.GetTriggersOfJob(new JobKey(config.JobName, config.GroupName)))
                    {
                        scheduler.ResumeTrigger(trigger.Key);
                    }
                }
                else
                {
                    foreach (ITrigger trigger in scheduler.GetTriggersOfJob(new JobKey(config.JobName, config.GroupName)))
                    {
                        scheduler.PauseTrigger(trigger.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Monitor locks are re-entrant, so the nested locks in DeleteTask and AddTask succeed, and
        /// no other locked call can run between the delete and the re-add.
        /// </summary>
        public void UpdateTask(ALogTaskConfig config)
        {
            lock (lockObj)
            {
                DeleteTask(config);
                AddTask(config);
            }
        }

        public void DeleteTask(ALogTaskConfig config)
        {
            lock (lockObj)
            {
                // Deleting the job also removes its triggers in Quartz, so AddTask starts from a
                // clean key.
                scheduler.DeleteJob(new JobKey(config.JobName, config.GroupName));
            }
        }

        // get status 
        public ALogTaskRunStatus GetTaskRunStatus(ALogTaskConfig config)
        {
            lock (lockObj)
            {
                // Requires the job to be registered, because GetTaskContext reads the stored job
                // detail when the job is not running.
                ALogTaskContext context = GetTaskContext(config);
                DateTime? nextRunTime = GetNextFireTime(config);

                // Last run result
                using (var uow = systemUowFactory.Create(IsolationLevel.ReadCommitted))
                {
                    var taskResultRepo = uow.GetRepository<ITaskResultRepository>();
                    var lastRunResult = taskResultRepo.SelectLastRunResult(config.ID);

                    // A task that has never run gets null last-run fields and an empty log list
                    // rather than null.
                    if (lastRunResult == null)
                    {
                        return new ALogTaskRunStatus
                        {
                            CurrentRunStatus = CreateTaskRunFrontStatus(context),
                            CurrentRunStatusDetail = context.DetailedStatus,

                            NextRunTime = nextRunTime,

                            LastRunTime = null,
                            LastRunStatus = null,
                            LastRunStatusDetail = null,
                            LastRunLog = new List<SystemLogEntity>(),
                        };
                    }

                    var logRepo = uow.GetRepository<ALog.Domain.SystemManagement.Repositories.ISystemLogRepositoryShared>();
                    // Log rows are matched by the instance ID of the last run, so only that run's
                    // entries are returned.
                    var lastRunLogs = logRepo.SelectSystemLogBySrcInstanceID(lastRunResult.InstanceID).ToList();

                    return new ALogTaskRunStatus
                    {
                        CurrentRunStatus = CreateTaskRunFrontStatus(context),
                        CurrentRunStatusDetail = context.DetailedStatus,

                        NextRunTime = nextRunTime,

                        LastRunTime = lastRunResult.Start,
                        LastRunStatus = lastRunResult.Status,
                        LastRunStatusDetail = lastRunResult.Detail,
                        LastRunLog = lastRunLogs,
                    };
                }
            }
        }

        // When the scheduler is stopped, the trigger status do not change to TaskRunFrontStatus.SchedulerPause
        // This is workaround process.
        // In this case, it is not exist in GetTriggersOfJob, context in trigger is not update.
        private TaskRunFrontStatus CreateTaskRunFrontStatus(ALogTaskContext context)
        {
            // Only Ready and Disabled become SchedulerPause during standby; Running and other
            // states pass through unchanged.
            if (scheduler.InStandbyMode)
            {
                switch (context.FrontStatus)
                {
                    case TaskRunFrontStatus.Ready:
                    case TaskRunFrontStatus.Disabled:
                        return TaskRunFrontStatus.SchedulerPause;
                    default:
                        break;
                }
            }

            return context.FrontStatus;
        }

        // execute
        public void ExecuteTask(ALogTaskConfig config, ALogTaskRunTimeParameter runTimeParameter = null)
        {
            lock (lockObj)
            {
                // A job already running under the same name and group is rejected instead of being
                // queued a second time.
                if (scheduler.GetCurrentlyExecutingJobs().Cast<IJobExecutionContext>().Any(
                    c => c.JobDetail.Key.Name == config.JobName && c.JobDetail.Key.Group == config.GroupName
                ))
                {
                    throw new ALogUseCaseException(MessageID.ERR00000053, config.DisplayName);
                }

                // The runtime parameter, which may be null, is stored in the job data map under
                // the full type name of ALogTaskRunTimeParameter.
                scheduler.TriggerJob(new JobKey(config.JobName, config.GroupName), new JobDataMap() { { typeof(ALogTaskRunTimeParameter).ToString(), runTimeParameter } });
            }

            // Polling happens after the lock is released, so the listener sharing lockObj is not
            // blocked; the result is ignored, so the call returns after at most about 2 seconds
            // even if Running is never seen.
            WaitForStatus(config, TaskRunFrontStatus.Running, 2000);
        }

        // cancel
        public void StopExecutingTask(ALogTaskConfig config)
        {
            lock (lockObj)
            {
                // Interrupt returns false when no running instance of the job was interrupted, and
                // that case is reported as an error.
                bool result = scheduler.Interrupt(new JobKey(config.JobName, config.GroupName));
                if (!result)
                {
                    throw new ALogUseCaseException(MessageID.ERR00000502, config.DisplayName);
                }
            }
        }

        // This method is called on shutdown ALog Task Scheduler
        public bool StopAllExecutingTasks(int timeoutMilliSec = -1)
        {
            IInternalLog logger = InternalLog.GetLogger();
            logger.Info($"Cancel all executing tasks.[Timeout:{timeoutMilliSec}]");

            // Send 
            foreach (IJobExecutionContext context in scheduler.GetCurrentlyExecutingJobs().Cast<IJobExecutionContext>())
            {
                var job = context.JobInstance as IInterruptableJob;
                if (job != null)
                {
                    job.Interrupt();
                }
            }

            // wait
            Stopwatch stopwatch = Stopwatch.StartNew();
            while (timeoutMilliSec < 0 || stopwatch.Elapsed.TotalMilliseconds <= timeoutMilliSec)
            {
                // Returns true as soon as the scheduler reports no executing jobs, including jobs
                // that could not be interrupted and ended by themselves.
                if (!scheduler.GetCurrentlyExecutingJobs().Cast<IJobExecutionContext>().Any())
                {
                    logger.Info($"All tasks stopped. [ElapsedTimeMilliseconds:{stopwatch.Elapsed.TotalMilliseconds}]");
                    return true;
                }
                Thread.Sleep(100);
            }
            logger.Info($"Task Cancel timed out.");
            return false;
        }

        /// <summary>
        /// With 2000 ms the status is checked about every 100 ms, roughly 20 times, before false is
        /// returned.
        /// </summary>
        private bool WaitForStatus(ALogTaskConfig config, TaskRunFrontStatus status, int timeoutMSec)
        {
            Stopwatch stopwatch = Stopwatch.StartNew();

            while (stopwatch.Elapsed.TotalMilliseconds <= timeoutMSec)
            {
                ALogTaskContext context = GetTaskContext(config);
                if (context.FrontStatus == status)
                {
                    return true;
                }
                Thread.Sleep(100);
            }

            return false;
        }

        private ALogTaskContext GetTaskContext(ALogTaskConfig config)
        {
            var jobDetail = scheduler.GetJobDetail(new JobKey(config.JobName, config.GroupName));
            // The running job's detail is preferred, so its current state is returned while it
            // executes and the stored detail otherwise.
            IJobExecutionContext exeContext = scheduler.GetCurrentlyExecutingJobs().Cast<IJobExecutionContext>().FirstOrDefault(
                c => c.JobDetail.Key.Name == config.JobName && c.JobDetail.Key.Group == config.GroupName
            );

            return exeContext != null ? exeContext.JobDetail.GetTaskContext() : jobDetail.GetTaskContext();
        }

        private DateTime? GetNextFireTime(ALogTaskConfig config)
        {
            // Disabled tasks report no next run even though their triggers are still registered,
            // paused.
            if (!config.IsEnabled)
            {
                return null;
            }

            var jobDetail = scheduler.GetJobDetail(new JobKey(config.JobName, config.GroupName));
            // For example, triggers due at 09:00 and 10:30 UTC yield 09:00 UTC, converted to local
            // time on return.
            var jobNextFireTime = scheduler.GetTriggersOfJob(jobDetail.Key)
                .Where(t => t.Key.Group == jobDetail.Key.Group) // except for disabled trigger. PauseJob sets JobNextFireTime to null
                .Select(t => t.GetNextFireTimeUtc().NullCond(dt => (DateTime?)dt.Value.UtcDateTime))
                .Where(t => t.HasValue)
                .DefaultIfEmpty(DateTime.MinValue)
                .Min();

            if (jobNextFireTime == null || jobNextFireTime == DateTime.MinValue)
            {
                return null;
            }
            else
            {
                return jobNextFireTime.Value.ToLocalTime();
            }
        }

        // This implementation is different from GetNextFireTime.
        // If the job is paused, returned time corresponds cron expression.
        public DateTime? GetNextFireTimeAfter(ALogTaskConfig config, DateTime afterTime)
        {
            if (!config.IsEnabled)
            {
                return null;
            }

            var jobDetail = scheduler.GetJobDetail(new JobKey(config.JobName, config.GroupName));
            var jobNextFireTime = scheduler.GetTriggersOfJob(jobDetail.Key)
                .Where(t => t.Key.Group == jobDetail.Key.Group) // except for disabled trigger. PauseJob sets JobNextFireTime to null
                .Select(t =>
                {
                    // no hierarchy
                    if (t is ICronTrigger)
                    {
                        // Cron trigger times are taken as local time and other triggers as UTC,
                        // and the minimum is returned without further conversion.
                        return t.GetFireTimeAfter(afterTime).NullCond(dt => (DateTime?)dt.Value.LocalDateTime);
                    }
                    else
                    {
                        return t.GetFireTimeAfter(afterTime).NullCond(dt => (DateTime?)dt.Value.UtcDateTime);
                    }
                })
                .Where(t => t.HasValue)
                .DefaultIfEmpty(DateTime.MinValue)
                .Min();

            if (jobNextFireTime == null || jobNextFireTime == DateTime.MinValue)
            {
                return null;
            }
            else
            {
                return jobNextFireTime.Value;
            }
        }

        private IScheduler CreateQuartzScheduler(int maxThreads, int misfireThresholdSec)
        {
            // The pool must be initialized before it is handed to the scheduler factory.
            var threadPool = new SimpleThreadPool(maxThreads, ThreadPriority.Normal);
            threadPool.Initialize();

            var jobStore = new RAMJobStore { MisfireThreshold = new TimeSpan(0, 0, misfireThresholdSec) };

            var directSchedulerFactory = DirectSchedulerFactory.Instance;
            // DirectSchedulerFactory is a process-wide singleton; this creates its default
            // scheduler, and GetScheduler then returns it.
            directSchedulerFactory.CreateScheduler(threadPool, jobStore);

            IScheduler scheduler = directSchedulerFactory.GetScheduler();

            // The scheduler thread's random source is replaced before anything is scheduled.
            FixBugInQuartzScheduler(scheduler);

            return scheduler;
        }

        // An error occurs if the same numerical value is used by for priority.
        // Replace numbers with alpha directory 
        // https://github.com/quartznet/quartznet/issues/286
        private void FixBugInQuartzScheduler(IScheduler scheduler)
        {
            // StdScheduler#.sched
            FieldInfo fieldInfo = typeof(StdScheduler).GetField("sched", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
            // Reflection walks StdScheduler.sched, then QuartzScheduler.schedThread, to reach the
            // scheduler thread's private random field.
            QuartzScheduler quartzScheduler = (QuartzScheduler)fieldInfo.GetValue(scheduler);

            // QuartzScheduler#.schedThread
            fieldInfo = typeof(QuartzScheduler).GetField("schedThread", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
            QuartzSchedulerThread schedulerThread = (QuartzSchedulerThread)fieldInfo.GetValue(quartzScheduler);

            // QuartzSchedulerThread#.random
            fieldInfo = typeof(QuartzSchedulerThread).GetField("random", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetField);
            // The seed is the current tick count cast to int, so only its low 32 bits are used.
            fieldInfo.SetValue(schedulerThread, new RandomEx((int)DateTime.Now.Ticks));
        }
    }
}
