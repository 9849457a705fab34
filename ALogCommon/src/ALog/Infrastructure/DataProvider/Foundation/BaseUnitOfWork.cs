/*
 * Manages one data context per unit of work. The context is created and opened on first access,
 * handed to repositories built by reflection, and committed, rolled back and disposed through this
 * class. The constructor calls the subclass's InitializeRepositories first, so
 * AvailableRepositoryTypes is filled before ConnectionInfo and IsolationLv are set. GetRepository
 * reads the DataContext property, which opens the context if needed. It also records every
 * repository it builds, so Dispose can release them before the context. A stopwatch started at
 * open times the transaction, and disposal logs it if it ran an hour or longer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation
{
    public abstract class BaseUnitOfWork<TContext, TConnectionInfo> : IUnitOfWork, IDisposable
            where TContext : IDataContext<TConnectionInfo>, new()
    {
        public BaseUnitOfWork(TConnectionInfo connInfo, IsolationLevel iso)
        {
            // Runs before ConnectionInfo and IsolationLv are assigned, so an override sees only
            // their default values.
            InitializeRepositories();

            ConnectionInfo = connInfo;
            IsolationLv = iso;

            logger = InternalLog.GetLogger();
        }

        public IsolationLevel IsolationLv { get; private set; }

        protected TConnectionInfo ConnectionInfo { get; private set; }

        protected TContext DataContext
        {
            // Each access opens the context if needed, so a repository never receives an unopened
            // context; a failed open throws instead.
            get
            {
                // オープン未実施に対するフォールバック
                Open();
                return dataContext;
            }
        }

        public void Open()
        {
            // Double-checked locking: the outer check skips the lock once the context is open, and
            // the inner check stops two threads from both creating a context.
            if (dataContext == null)
            {
                lock (lockObj)
                {
                    if (dataContext == null)
                    {
                        txMeasure = Stopwatch.StartNew();
                        TContext context = default(TContext);
                        try
                        {
                            context = CreateDataContext();
                            context.Open(ConnectionInfo, IsolationLv, this);
                            // Assigned only after Open succeeds, so a failed open leaves the field
                            // null and a later access tries again.
                            dataContext = context;
                        }
                        catch (OperationCanceledException)
                        {
                            // Cancellation is rethrown unchanged, without the diagnostic data or
                            // wrapping that other failures get.
                            context?.Dispose();
                            throw;
                        }
                        catch (Exception e)
                        {
                            context?.Dispose();
                            e.AddData("Elapsed(sec)", txMeasure.Elapsed.TotalSeconds.ToString("N3"));
                            e.AddData("DataSource", ConnectionInfo.ToString());
                            e.AddData("IsoLv", IsolationLv);
                            txMeasure = null;
                            throw new ALogUseCaseException(
                                MessageID.DC_BASEUOW_DATASOURCE_OPEN_FAILD,
                                e);
                        }
                    }
                }
            }
        }

        protected virtual TContext CreateDataContext()
        {
            return new TContext();
        }

        public TRepository GetRepository<TRepository>() where TRepository : class, IRepository
        {
            // Takes the first registered type that implements TRepository. That type must derive
            // from BaseRepository<TContext>, or the cast below throws.
            Type repositoryType = AvailableRepositoryTypes.Find(rt => rt.GetInterfaces().Contains(typeof(TRepository)));
            if (repositoryType == null)
            {
                // Returns null when no registered type matches, which lets CompositeUnitOfWork ask
                // its next member.
                return default(TRepository);
            }

            var instance = (BaseRepository<TContext>)Activator.CreateInstance(repositoryType);
            instance.SetContext(DataContext);
            // Each call builds a new instance, and all of them are kept so that Dispose can
            // dispose any that implement IDisposable.
            CreatedRepositoryList.Add(instance);
            return instance as TRepository;
        }

        public void Commit()
        {
            // Reads the field directly rather than through DataContext, so it does nothing if the
            // context was never opened.
            dataContext?.Commit();
        }

        public void Rollback()
        {
            dataContext?.Rollback();
        }

        private void DetectLongTransaction()
        {
            try
            {
                var elapsedSec = txMeasure?.Elapsed.TotalSeconds ?? 0;
                // The threshold is one hour: 1 * 60 * 60 = 3600 seconds. A failed open clears
                // txMeasure, which makes the elapsed time 0.
                if (elapsedSec >= (1 * 60) * 60)
                {
                    logger.Info(
                        "Long transaction was detected. [Elapsed(sec):{0:N3}, "
                        + "DataSource:{1}, IsoLv:{2}]",
                        elapsedSec,
                        ConnectionInfo,
                        IsolationLv);
                }
            }
            catch
            {
            }
        }

        private TContext dataContext;

        private Stopwatch txMeasure;

        private IInternalLog logger;

        public abstract void InitializeDataSource();

        /// <summary>
        /// Register the repository types which can be obtained through GetRepository into AvailableRepositoryTypes.
        /// </summary>
        /// <example>
        /// public override void InitializeRepositories()
        /// {
        ///    AvailableRepositoryTypes.Add(typeof(XxRepository));
        /// }
        /// </example>
        public abstract void InitializeRepositories();

        protected List<Type> AvailableRepositoryTypes = new List<Type>();

        protected List<object> CreatedRepositoryList = new List<object>();

        private readonly object lockObj = new object();

        private bool disposed;

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    foreach (var repositories in CreatedRepositoryList)
                    {
                        (repositories as IDisposable)?.Dispose();
                    }

                    dataContext?.Dispose();
                }

                // Runs after the context is disposed, so the logged time includes closing it.
                DetectLongTransaction();
            }

            disposed = true;
        }
    }
}
