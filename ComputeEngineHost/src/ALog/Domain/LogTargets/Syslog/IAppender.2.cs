/*
 * Contract for a named output that is started, given syslog messages to write, then stopped.
 */
using ALog.Domain.LogTargets.Syslog.Core;

namespace ALog.Domain.LogTargets.Syslog
{
    interface IAppender
    {
        string Name { get; }

        void Start();

        void Write(ISyslogMessage message);

        void Stop();
    }
}
