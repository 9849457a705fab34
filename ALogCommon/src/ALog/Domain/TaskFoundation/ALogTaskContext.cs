/*
 * Holds one task's state across runs together with the state of the run in progress; the job
 * detail carries one instance, so every ALogTask run of the task shares it. StartNewInstance
 * replaces the run record and the cancellation source and marks the task running. The running task
 * then updates the detail status and the main-process result. Finish waits, writes the result to
 * the log and the results database, and marks the task not running. Status fields are guarded by
 * lockObj because a cancel may arrive from another thread.
 */
using System;
using System.Data;
using System.Threading;
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.TaskFoundation
{
    public class ALogTaskContext : ITaskContext
    {
        ALogTaskInstanceContext instanceContext;
        ALogTaskCancellationSource cancellationSource;

        // running status backing fields, accesses must be thread protected
        readonly object lockObj = new object();
        TaskRunBackStatus innerStatus;
        AppText detailStatus;

        public ALogTaskContext(ALogTaskConfig config, IUnitOfWorkFactory uowFactory, object appData)
        {
            this.Config = config;
            this.SystemLogUowFactory = uowFactory;
            this.AppData = appData;
            innerStatus = TaskRunBackStatus.NotRunning;
            detailStatus = AppText.Empty;
            this.instanceContext = null;
            cancellationSource = new ALogTaskCancellationSource();
        }

        // タスクに設定された情報
        public ALogTaskConfig Config { get; private set; }

        public IUnitOfWorkFactory SystemLogUowFactory { get; private set; }

        public object AppData { get; private set; }

        public ALogTaskRunTimeParameter RunTimeParameter { get; set; }

        //----------------------------
        // 機能

        public IMainProcess MainProcess => Activator.CreateInstance(this.Config.MainProcess) as IMainProcess;

        public MainProcessInfo MainProcessInfo => this.MainProcess.GetProcessInfo(this);

        //----------------------------
        // 動的変化情報

        public TaskRunFrontStatus FrontStatus
        {
            get
            {
                // The cancel flag only matters while running; after Finish resets innerStatus, the
                // display falls back to Ready or Disabled whatever the flag holds.
                if (this.innerStatus == TaskRunBackStatus.Running)
                {
                    if (this.IsCancellationRequested)
                        return TaskRunFrontStatus.Stopping;
                    else
                        return TaskRunFrontStatus.Running;
                }
                else if (this.innerStatus == TaskRunBackStatus.NotRunning)
                {
                    if (Config.IsEnabled)
                        return TaskRunFrontStatus.Ready;
                    else
                        return TaskRunFrontStatus.Disabled;
                }
                else
                    throw new ArgumentException("unknown TaskRunBackStatus: " + innerStatus.ToString());
            }
        }

        public String DetailedStatus => detailStatus.ToString();

        public bool IsCancellationRequested => cancellationSource.IsCancellationRequested;

        /// <summary>
        /// MinValue until the first run starts.
        /// </summary>
        public DateTime StartTime => instanceContext?.Start ?? DateTime.MinValue;

        public void StartNewInstance(Int64 instanceID, MainProcessInfo mpInfo, bool isManualRun)
        {
            lock (lockObj)
            {
                this.instanceContext = new ALogTaskInstanceContext(instanceID, mpInfo, isManualRun);
                instanceContext.SetStart();
                // A fresh source clears any cancel left from the previous run or requested between
                // runs.
                this.cancellationSource = new ALogTaskCancellationSource();

                //-- log
                var logger = InternalLog.GetLogger();
                logger.Info("==========================================================");
                logger.Info("Task started. [{0}] [{1}] [Trigger:{2}]", Config.DisplayName, Define.AppVersionAsBriteraFormat, isManualRun ? "Manual" : "Scheduled");
                logger.Info("==========================================================");
                logger.Info($"Context: [I18N:{I18NFoundation.CurrentI18N}]");

                this.innerStatus = TaskRunBackStatus.Running;
                this.SetDetailedStatus(Common.Resources.AppTextID.Task_Running);
            }
        }

        public void SetDetailedStatus(Common.Resources.AppTextID textId, params Object[] args)
        {
            this.SetDetailedStatus(new AppText(textId, args));
        }

        public void SetDetailedStatus(AppText text)
        {
            lock (this.lockObj)
            {
                // Only the assignment is locked; the progress line is logged outside the lock from
                // the stored text.
                this.detailStatus = text;
            }
            var dt = DetailedStatus;
            if (!String.IsNullOrEmpty(dt)) // 空の場合の記録は行わない
                InternalLog.GetLogger().Info($"[progress] " + dt);
        }

        public void SetMainProcessResult(MainProcessResult result)
        {
            lock (this.lockObj)
            {
                // Requires StartNewInstance first, since instanceContext is null until the first
                // run.
                this.instanceContext.SetMainProcessResult(result);
            }
        }

        public TaskResult Finish()
        {
            // Waits until at least 1.5 s have passed since the start, e.g. a run that ended after
            // 0.4 s sleeps 1.1 s more.
            this.WaitForAwcStatusPolling();

            lock (this.lockObj)
            {
                this.instanceContext.SetEnd();

                var taskResult = new TaskResult()
                {
                    InstanceID = this.instanceContext.ID,
                    TaskID = this.Config.ID,
                    Start = this.instanceContext.Start,
                    End = this.instanceContext.End,
                    Status = InternalLog.GetCurrentContextMaxMsgLevel(),
                    Detail = this.instanceContext.MainProcessResult.Summary,
                };
                // The result is written before innerStatus returns to NotRunning, so the task
                // still shows as running while it is recorded.
                try
                {
                    this.WriteTaskResult(taskResult);
                }
                finally
                {
                    this.SetDetailedStatus(AppText.Empty);
                    // The run record is kept, so GetInstanceId and StartTime still report the last run
                    // afterwards.
                    this.innerStatus = TaskRunBackStatus.NotRunning;
                }
                return taskResult;
            }
        }

        public void RequestCancel()
        {
            lock (this.lockObj)
            {
                // Running code notices the cancel only at its next ThrowIfCancelled or
                // IsCancellationRequested check, or through the token.
                this.cancellationSource.Cancel();
            }
        }

        public void ThrowIfCancelled()
        {
            if (IsCancellationRequested)
                throw new ALogTaskCanceledException(this.detailStatus);
        }

        public CancellationToken GetCancellationToken()
        {
            return this.cancellationSource.TokenSource.Token;
        }

        public Int64? GetInstanceId()
        {
            return this.instanceContext?.ID;
        }

        public Int64 GenerateInstanceID()
        {
            // The new ID is committed at once in a serializable transaction, before the run itself
            // begins.
            using (var uow = SystemLogUowFactory.Create(IsolationLevel.Serializable))
            {
                var repo = uow.GetRepository<ITaskResultRepository>();
                var taskResultId = repo.GenerateNewInstanceID();
                uow.Commit();
                return taskResultId;
            }
        }

        // ログへのメインプロセスの結果記録
        void WriteTaskResult(TaskResult taskResult)
        {
            var logger = InternalLog.GetLogger();
            // メインプロセスの結果はメインプロセスを扱うALogタスクで任意に処理を行い
            // 任意でshedule等にログを見えるようにログを記録する
            if (instanceContext.MainProcessInfo.WriteResultSystemLog)
            {
                logger.LogMessage(instanceContext.MainProcessInfo.ResultInfoID, taskResult.Status.ToResultLevel(), taskResult.Elapsed.ToFormattedString());
                if (!String.IsNullOrEmpty(taskResult.Detail))
                    logger.Info($"{instanceContext.MainProcessInfo.DetailLabel}: {taskResult.Detail}");
                this.WaitForSystemLogWritten();
            }
            else
            {
                logger.Info(instanceContext.MainProcessInfo.ResultInfoID.ToMessage(taskResult.Status.ToResultLevel(), taskResult.Elapsed.ToFormattedString()));
            }

            // 実行結果の DB への記録
            using (var uow = SystemLogUowFactory.Create(IsolationLevel.Serializable))
            {
                var repo = uow.GetRepository<ITaskResultRepository>();
                repo.Insert(taskResult);
                uow.Commit();
            }
        }

        /// <summary>
        /// ALog_schedThread の web 側カレント状態ポーリング間隔を待つ。
        /// </summary>
        void WaitForAwcStatusPolling()
        {
            var spinTime = TimeSpan.FromSeconds(1.5);
            var dt = DateTime.Now - this.StartTime;
            var waitFor = spinTime - dt;
            if (waitFor > TimeSpan.Zero)
                Thread.Sleep(waitFor);
        }

        /// <summary>
        /// SystemLog ライターをキューする前に
        /// メインプロセスの処理を終了すると、SystemLog の記録が抜けてしまう対応。
        /// </summary>
        void WaitForSystemLogWritten()
        {
            Thread.Sleep(200); // 200 msec. (SystemLogger のポーリング間隔)
        }
    }
}
