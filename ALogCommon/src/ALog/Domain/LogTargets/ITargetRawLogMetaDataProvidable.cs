/*
 * Lets a log target enumerate metadata records describing its raw logs.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets
{
    public interface ITargetRawLogMetaDataProvidable
    {
        IEnumerable<RawLogMetaData> EnumerateMetaData();
    }
}
