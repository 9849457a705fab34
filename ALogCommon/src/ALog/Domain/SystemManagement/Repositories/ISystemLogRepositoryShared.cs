/*
 * Reads system log entries by source instance ID and inserts new ones, with Insert returning an
 * int.
 */
using ALog.Domain.Common;
using System.Collections.Generic;

namespace ALog.Domain.SystemManagement.Repositories
{
    public interface ISystemLogRepositoryShared : IRepository
    {
        IEnumerable<SystemLogEntity> SelectSystemLogBySrcInstanceID(long srcInstanceID);
        int Insert(SystemLogEntity data);
    }
}
