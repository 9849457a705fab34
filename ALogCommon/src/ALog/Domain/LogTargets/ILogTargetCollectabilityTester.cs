/*
 * Runs a check of whether logs can be collected from a target.
 */
namespace ALog.Domain.LogTargets
{
    public interface ILogTargetCollectabilityTester
    {
        void Execute();
    }
}
