/*
 * Defines the unit-of-work contract. A factory creates a unit at an isolation level; the unit is
 * opened, hands out repositories, and is committed or rolled back, then disposed. The Null
 * versions do nothing, so a caller that needs a factory can be given one with no data source.
 */
using System;
using System.Data;

namespace ALog.Domain.Common
{
    /// <summary>
    /// リポジトリの目印となるインターフェースです。
    /// </summary>
    public interface IRepository
    {
    }

    /// <summary>
    /// データソースへの一連の操作をまとめる作業単位です。
    /// </summary>
    public interface IUnitOfWork : IDisposable
    {
        IsolationLevel IsolationLv { get; }

        void Open();

        T GetRepository<T>() where T : class, IRepository;

        void Commit();

        void Rollback();

        void InitializeDataSource();
    }

    public interface IUnitOfWorkFactory
    {
        IUnitOfWork Create(IsolationLevel iso);
    }

    /// <summary>
    /// データソースを持たない作業単位です。リポジトリは返しません。
    /// </summary>
    public class NullUnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// Always reports Unspecified, because NullUnitOfWorkFactory ignores the level it is asked
        /// for.
        /// </summary>
        public IsolationLevel IsolationLv { get; private set; } = IsolationLevel.Unspecified;

        public void Open() { }

        public T GetRepository<T>() where T : class, IRepository
        {
            // Every repository request on this unit yields null, so callers using it must handle a
            // null repository.
            return null;
        }

        public void Commit() { }

        public void Rollback() { }

        public void InitializeDataSource() { }

        public void Dispose() { }
    }

    public class NullUnitOfWorkFactory : IUnitOfWorkFactory
    {
        public IUnitOfWork Create(IsolationLevel iso)
        {
            return new NullUnitOfWork();
        }
    }
}
