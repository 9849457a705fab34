/*
 * Collects raw logs from a target into a CollectResult and accepts a task context.
 */
namespace ALog.Domain.LogTargets
{
    public interface ITargetRawLogCollector : ITaskContextAcceptable
    {
        CollectResult Collect();
    }
}
