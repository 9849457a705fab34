/*
 * Frame reader that never yields a message: every ReadFrame completes at once with null.
 */
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class NullFrameReader : ISyslogFrameReader
    {
        public async Task<ISyslogMessage> ReadFrame()
        {
            return await Task.FromResult(default(ISyslogMessage));
        }
    }
}
