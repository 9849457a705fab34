/*
 * Whether a task is running, with NotRunning 0 as the default.
 */
namespace ALog.Domain.TaskFoundation
{
    public enum TaskRunBackStatus
    {
        NotRunning = 0,
        Running,
    }
}
