/*
 * Combines several units of work, each built by a factory delegate with the same isolation level.
 * It forwards Open, Commit, Rollback, InitializeDataSource and Dispose to every member in list
 * order. Repository lookup asks each member in turn and returns the first non-null result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation
{
    public class CompositeUnitOfWork : IUnitOfWork, IDisposable
    {
        public CompositeUnitOfWork(List<Func<IsolationLevel, IUnitOfWork>> factoryList, IsolationLevel iso, bool lazyOpen)
        {
            uowInstances = new List<IUnitOfWork>();
            IsolationLv = iso;

            foreach (var factory in factoryList)
            {
                try
                {
                    var uow = factory(iso);
                    uowInstances.Add(uow);
                    // When lazyOpen is false, each member opens at once. Otherwise opening waits
                    // for Open or, for BaseUnitOfWork members, for the first access to the
                    // context.
                    if (!lazyOpen)
                    {
                        uow.Open();
                    }
                }
                catch
                {
                    // If a factory or Open throws, the members already added are disposed before
                    // the exception propagates.
                    Dispose();
                    throw;
                }
            }
        }

        public IsolationLevel IsolationLv { get; private set; }

        private List<IUnitOfWork> uowInstances = new List<IUnitOfWork>();

        public void Open()
        {
            uowInstances.ForEach(uow => uow.Open());
        }

        public T GetRepository<T>() where T : class, IRepository
        {
            // Select is lazy, so members after the first match are never asked and build no
            // repository.
            var repositoryType = uowInstances.Select(u => u.GetRepository<T>()).FirstOrDefault(u => u != null);
            if (repositoryType == null)
            {
                return default(T);
            }

            return repositoryType;
        }

        public void Commit()
        {
            uowInstances.ForEach(uow => uow.Commit());
        }

        public void Rollback()
        {
            uowInstances.ForEach(uow => uow.Rollback());
        }

        public void InitializeDataSource()
        {
            uowInstances.ForEach(uow => uow.InitializeDataSource());
        }

        public void Dispose()
        {
            uowInstances.ForEach(uow => ((IDisposable)uow).Dispose());
        }
    }
}
