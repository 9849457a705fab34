/*
 * Contract for a listener that raises MessageReceived between Start and Stop.
 */
using ALog.Domain.Common;
using System;

namespace ALog.Domain.LogTargets.Syslog
{
    public interface ISyslogServer
    {
        event EventHandler<MessageReceivedEventArgs> MessageReceived;

        void Start();
        void Stop();
    }
}
