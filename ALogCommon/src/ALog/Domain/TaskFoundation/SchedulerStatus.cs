/*
 * Scheduler state; Undefined is 0, the default of an unset field.
 */
namespace ALog.Domain.TaskFoundation
{
    /// <summary>
    /// スケジューラーの監視状態を表現します
    /// </summary>
    public enum SchedulerStatus
    {
        Undefined = 0,
        Start,
        Pause,
        Shutdown,
    }
}
