using ALog.Domain.TaskFoundation.ExecutableTask;

namespace ALog.Domain.LogTargets
{
    public interface ILogTargetCollectabilityTester
    {
        void Execute();
    }
}
