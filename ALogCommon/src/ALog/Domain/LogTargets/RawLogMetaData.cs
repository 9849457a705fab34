/*
 * Pairs a raw log file name with key-value metadata that ToMetaDataString renders as one LTSV
 * line. It also supplies a provider that yields no such entries.
 */
using System.Collections.Generic;
using LTSV;

namespace ALog.Domain.LogTargets
{
    public class RawLogMetaData
    {
        public string LogFileName { get; private set; }

        public Dictionary<string, string> MetaData { get; private set; }

        public RawLogMetaData(string logFileName)
        {
            MetaData = new Dictionary<string, string>();
            this.LogFileName = logFileName;
        }

        public string ToMetaDataString()
        {
            return Ltsv.BuildLine(MetaData);
        }
    }

    public class NullMetaDataProvidable : ITargetRawLogMetaDataProvidable
    {
        public IEnumerable<RawLogMetaData> EnumerateMetaData()
        {
            yield break;
        }
    }
}
