namespace ALog.Domain.TaskFoundation
{
    public enum TaskRunFrontStatus
    {
        /// <summary>
        /// タスクの起動前の状態です。
        /// </summary>
        Ready = 0,

        /// <summary>
        /// シャットダウン前のタスクが再開された際の待機状態を表します。
        /// </summary>
        Running,

        /// <summary>タスクが停止中のみに表示される状態。</summary>
        Stopping,

        /// <summary>タスクが無効化されたことを表す状態。</summary>
        Disabled,

        /// <summary>スケジューラが停止されたことを表す状態。</summary>
        SchedulerPause,
    }
}
