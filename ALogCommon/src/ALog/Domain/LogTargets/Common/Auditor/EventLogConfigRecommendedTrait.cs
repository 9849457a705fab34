/*
 * Supplies the recommended configuration parameters for one event log, chosen by its name.
 */
namespace ALog.Domain.LogTargets.Common.Auditor
{
    public interface EventLogConfigRecommendedTrait
    {
        EventLogConfigParameter GetEventLogConfigRecommended(string logName);
    }
}
