/*
 * Audit setup on a log target through its lifecycle, plus checks against a previous config or the
 * expected state.
 */
namespace ALog.Domain.LogTargets
{
    public interface ILogTargetAuditor
    {
        void StartAudit();
        void StopAudit();
        void AddAudit();
        void UpdateAudit();
		void DeleteAudit();
		bool NeedsToUpdateAudit(CompoundLogTargetConfig prev);
		bool IsAuditSetAsExpected();
	}
}
