/*
 * Contract for pulling one syslog frame at a time from a connection.
 */
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal interface ISyslogFrameReader
    {
        Task<ISyslogMessage> ReadFrame();
    }
}
