/*
 * Disposable data context, opened with connection info, an isolation level and a unit of work,
 * then committed or rolled back.
 */
using System;
using System.Data;
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation
{
	public interface IDataContext<in T> : IDisposable
	{
		IUnitOfWork UnitOfWork { get; }

		void Open(T connectionInfo, IsolationLevel iso, IUnitOfWork uow);

		void Commit();

		void Rollback();
	}
}
