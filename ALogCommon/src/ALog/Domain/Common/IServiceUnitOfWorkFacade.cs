/*
 * Disposable facade that commits or rolls back a unit of work.
 */
using System;

namespace ALog.Domain.Common
{
    public interface IServiceUnitOfWorkFacade : IDisposable
    {
        void CommitUnitOfWorkOnlyIfHavingOwn();
        void RollbackUnitOfWorkOnlyIfHavingOwn();
    }
}
