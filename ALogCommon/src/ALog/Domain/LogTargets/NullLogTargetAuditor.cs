/*
 * Stands in for an audit handler that does nothing. Every action is empty and both checks report
 * true, so callers always see audits as needing an update and as set as expected.
 */
namespace ALog.Domain.LogTargets
{
    public class NullLogTargetAuditor : ILogTargetAuditor
    {
        public void StartAudit() { }

        public void StopAudit() { }

        public void AddAudit() { }

        public void UpdateAudit() { }

        public void DeleteAudit() { }

        public bool NeedsToUpdateAudit(CompoundLogTargetConfig other)
        {
            return true;
        }

        public bool IsAuditSetAsExpected()
        {
            return true;
        }
    }
}
