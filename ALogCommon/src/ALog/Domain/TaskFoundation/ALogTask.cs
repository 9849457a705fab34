/*
 * Quartz job that performs one run of a configured task. The Quartz entry point takes the shared
 * context from the job detail, uses the trigger group to decide whether the run is manual, then
 * calls Initialize, Execute and Finalize_ in order. Initialize gets a run ID and sets up
 * per-thread logging. Execute runs the pre-process, main process and post-process, and Finalize_
 * records the result. Interrupt only flags cancellation on the shared context.
 */
using System;
using System.Linq;
using Quartz;
using ALog.Domain.Common;

namespace ALog.Domain.TaskFoundation
{
    public class ALogTask : IInterruptableJob
    {
        IJobExecutionContext jobContext;
        ALogTaskContext taskContext;
        bool isManualRun;
        IInternalLog logger;

        public ALogTask()
        {
            this.logger = InternalLog.GetLogger();
        }

        /// <summary>
        /// Lets Initialize, Execute and Finalize_ be called without a JobExecutionContext;
        /// jobContext then stays null, which WriteTaskProcessError allows for.
        /// </summary>
        public ALogTask(ALogTaskContext taskContext, bool isManualRun) : this()
        {
            this.taskContext = taskContext;
            this.isManualRun = isManualRun;
        }

        public void Execute(IJobExecutionContext context)
        {
            this.jobContext = context;
            this.taskContext = context.JobDetail.GetTaskContext();
            this.taskContext.RunTimeParameter = context.Trigger.GetRunTimeParameter();
            // Scheduled triggers are built in the config's group, so a trigger from any other
            // group marks a manual run.
            this.isManualRun = context.Trigger.Key.Group != this.taskContext.Config.GroupName;
            this.Initialize();
            // Execute catches exceptions from all three steps, so a failed or cancelled run still
            // reaches Finalize_.
            this.Execute();
            this.Finalize_();
        }

        public void Initialize()
        {
            var instanceId = this.taskContext.GenerateInstanceID();
            var mpInfo = this.taskContext.MainProcessInfo;
            InternalLog.InitializeLoggersThreadStatus(mpInfo.Identifier, true, Environment.UserName, mpInfo.ServerName, mpInfo.ServerType, instanceId, this.taskContext.SystemLogUowFactory);
            try
            {
                this.taskContext.StartNewInstance(instanceId, mpInfo, this.isManualRun);
            }
            catch
            {
                InternalLog.FinalizeLoggersThreadStatus();
                throw;
            }
            // Fetched again now that the thread's logger state is set up for this run.
            this.logger = InternalLog.GetLogger();
        }

        public void Execute()
        {
            try
            {
                // Pre-process
                ExecuteCustomProcess(this.taskContext.Config.PreProcess, "Pre-process");

                // Main-process
                this.ExecuteMainProcess();

                // Post-process
                ExecuteCustomProcess(this.taskContext.Config.PostProcess, "Post-process");
            }
            catch (Exception ex)
            {
                WriteTaskProcessError(ex);
            }
        }

        public TaskResult Finalize_()
        {
            try
            {
                return this.taskContext.Finish();
            }
            finally
            {
                // Clears the thread's logger state even when Finish throws.
                InternalLog.FinalizeLoggersThreadStatus();
            }
        }

        public void Interrupt()
        {
            // Read once into a local; when no context has been set yet, nothing is cancelled.
            var taskContext = this.taskContext;
            if (taskContext != null)
            {
                logger.Info("Task cancellation was requested from the outside.");
                taskContext.RequestCancel();
            }
        }

        void ExecuteMainProcess()
        {
            // Checked before the main process starts, so a cancel during the pre-process skips
            // both the main process and the post-process through Execute's catch.
            this.taskContext.ThrowIfCancelled();
            this.taskContext.SetDetailedStatus(Common.Resources.AppTextID.Fmt_Task_Running_MainProcess);
            var mainProcessResult = this.taskContext.MainProcess.Execute(this.taskContext);
            this.taskContext.SetMainProcessResult(mainProcessResult);
        }

        void ExecuteCustomProcess(CustomProcess customProcess, String customType)
        {
            if (customProcess != null && customProcess.Enabled)
            {
                this.taskContext.ThrowIfCancelled();
                this.taskContext.SetDetailedStatus(Common.Resources.AppTextID.Fmt_Task_Running_CustomProcess, customType, customProcess.CommandLine);
                customProcess.Execute(this.taskContext, customType);
            }
        }

        private void WriteTaskProcessError(Exception ex)
        {
            // A failure counts as cancelled if a cancel was requested or the scheduler is shut
            // down; it is then logged with the cancelled message plus the full exception detail.
            if (this.taskContext.IsCancellationRequested
                || jobContext?.Scheduler.IsShutdown == true)
            {
                logger.LogMessage(MessageID.Task_TaskProcessFailed_Cancelled, ex, this.taskContext.Config.DisplayName);
                logger.Info("Cancellation error detail: " + ex.ToDetailString());
            }
            else
            {
                logger.LogMessage(MessageID.Task_TaskProcessFailed, ex, this.taskContext.Config.DisplayName);
            }
        }
    }
}
