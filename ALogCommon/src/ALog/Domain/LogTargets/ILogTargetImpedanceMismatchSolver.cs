/*
 * Converts a log target config between domain and data models within a unit of work.
 */
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    public interface ILogTargetImpedanceMismatchSolver
    {
        void DomainToDataModel(IUnitOfWork uow);
        CompoundLogTargetConfig DataToDomainModel(IUnitOfWork uow);
    }
}
