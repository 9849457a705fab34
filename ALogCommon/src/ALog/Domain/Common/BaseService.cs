/*
 * Base class for services whose calls are intercepted by the ServiceAspectWeave proxy, which is
 * why it derives from ContextBoundObject. A service holds either a unit-of-work factory or a ready
 * unit of work. On the outermost call, BeginUnitOfWork creates a unit of work from the factory and
 * returns a facade that owns it. Nested calls reuse the open one through a facade whose commit,
 * rollback and dispose do nothing, so only the outermost caller ends the transaction.
 */
using ALog.Domain.Common;
using System;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Activation;
using System.Runtime.Remoting;

namespace ALog.Domain.Common
{
    //
    // 基本Service
    //
    [ServiceAspectWeave]
    public class BaseService : ContextBoundObject
    {
        protected IInternalLog logger { get; private set; }
        public IUnitOfWorkFactory IUowFactory { get; private set; }
        public IUnitOfWork IUow { get; private set; }

        public BaseService()
        {
            this.logger = InternalLog.GetLogger();
        }
        public BaseService(IUnitOfWorkFactory uowFactory) : this()
        {
            this.IUowFactory = uowFactory;
        }
        public BaseService(IUnitOfWork uow) : this()
        {
            this.IUow = uow;
        }

        /// <summary>
        /// When IUow is null the factory must have been supplied. A nested request may ask for an
        /// equal or lower isolation level but not a higher one; for example, an open ReadCommitted
        /// unit of work rejects a Serializable request.
        /// </summary>
        public IServiceUnitOfWorkFacade BeginUnitOfWork(IsolationLevel isoLv)
        {
            if (this.IUow == null)
            {
                this.IUow = this.IUowFactory.Create(isoLv);
                return new ServiceOwnUnitOfWorkFacade(this);
            }
            if (this.IUow.IsolationLv < isoLv)
            {
                // ネストで下層のツリーが重い処理の場合に意図しない現象になる可能性があるのでチェック
                throw new InvalidOperationException(string.Format("Cannot promote transaction isolation level [{0} ---> {1}]", this.IUow.IsolationLv, isoLv));
            }
            return new ServiceAnotherUnitOfWorkFacade(this);
        }
        /// <summary>
        /// Clearing IUow after disposal lets the next BeginUnitOfWork create a fresh unit of work
        /// instead of reusing a disposed one.
        /// </summary>
        public void DisposeUnitOfWork()
        {
            if (this.IUow == null)
            {
                return;
            }
            this.IUow.Dispose();
            this.IUow = null;
        }
    }

    /// <summary>
    /// Given to the caller that created the unit of work; its Dispose disposes that unit of work
    /// and clears the service's reference.
    /// </summary>
    public class ServiceOwnUnitOfWorkFacade : IServiceUnitOfWorkFacade
    {
        public ServiceOwnUnitOfWorkFacade(BaseService service)
        {
            _service = service;
        }
        public void CommitUnitOfWorkOnlyIfHavingOwn()
        {
            _service.IUow?.Commit();
        }
        public void RollbackUnitOfWorkOnlyIfHavingOwn()
        {
            _service.IUow?.Rollback();
        }
        public void Dispose()
        {
            _service.DisposeUnitOfWork();
        }

        private readonly BaseService _service;
    }
    /// <summary>
    /// Given to nested callers so they leave commit, rollback and disposal to the outer owner.
    /// </summary>
    public class ServiceAnotherUnitOfWorkFacade : IServiceUnitOfWorkFacade
    {
        public ServiceAnotherUnitOfWorkFacade(BaseService service)
        {
            _service = service;
        }
        public void CommitUnitOfWorkOnlyIfHavingOwn()
        {
            // do nothing
        }
        public void RollbackUnitOfWorkOnlyIfHavingOwn()
        {
            // do nothing
        }
        public void Dispose()
        {
            // do nothing
        }
        private readonly BaseService _service;
    }
}
