using System.Linq;
using Quartz;
using ALog.Domain.Common;

namespace ALog.Domain.TaskFoundation
{
    /// <summary>
    /// Listens to every trigger of the ALog task scheduler. A firing waits for the scheduler's lock,
    /// so it never meets a task half added or deleted, and is vetoed while the same job is still
    /// running, because all runs of a task share one ALogTaskContext.
    /// </summary>
    public class ALogTaskFiringTriggerListener : ITriggerListener
    {
        private readonly object lockObj;

        public ALogTaskFiringTriggerListener(object lockObj)
        {
            this.lockObj = lockObj;
        }

        public string Name => nameof(ALogTaskFiringTriggerListener);

        public void TriggerFired(ITrigger trigger, IJobExecutionContext context)
        {
        }

        public bool VetoJobExecution(ITrigger trigger, IJobExecutionContext context)
        {
            lock (lockObj)
            {
                var running = context.Scheduler.GetCurrentlyExecutingJobs().Any(
                    c => c.FireInstanceId != context.FireInstanceId && c.JobDetail.Key.Equals(context.JobDetail.Key));
                if (running)
                {
                    InternalLog.GetLogger().Info("Task is still running, so this firing is skipped. [{0}]", context.JobDetail.Key);
                }
                return running;
            }
        }

        public void TriggerMisfired(ITrigger trigger)
        {
        }

        public void TriggerComplete(ITrigger trigger, IJobExecutionContext context, SchedulerInstruction triggerInstructionCode)
        {
        }
    }
}
