/*
 * Repository contract for reading and storing the configuration version as a decimal.
 */
using ALog.Domain.Common;

namespace ALog.Domain.SystemManagement.Repositories
{
    public interface IConfigVersionRepository : IRepository
    {
        decimal Find();

        void Store(decimal version);
    }
}
