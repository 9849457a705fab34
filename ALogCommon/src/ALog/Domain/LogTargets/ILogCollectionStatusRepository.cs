/*
 * Repository that loads and stores one collection status object of type T.
 */
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    public interface ILogCollectionStatusRepository<T> : IRepository
    {
        T FindCollectionStatus();

        void StoreStatus(T status);
    }
}
