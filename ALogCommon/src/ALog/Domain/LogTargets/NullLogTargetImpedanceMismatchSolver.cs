/*
 * Stands in for mapping between stored data and the domain model. It returns the configuration
 * given at construction whatever unit of work is passed, and writes nothing back.
 */
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    public class NullLogTargetImpedanceMismatchSolver : ILogTargetImpedanceMismatchSolver
    {
        readonly CompoundLogTargetConfig cconfig;
        public NullLogTargetImpedanceMismatchSolver(CompoundLogTargetConfig cconfig)
        {
            this.cconfig = cconfig;
        }

        public CompoundLogTargetConfig DataToDomainModel(IUnitOfWork uow)
        {
            return cconfig;
        }

        public void DomainToDataModel(IUnitOfWork uow)
        {
        }
    }
}
