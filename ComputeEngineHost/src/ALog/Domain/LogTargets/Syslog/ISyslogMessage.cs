using ALog.Domain.Common.Utilities.Syslog;
using System;
using System.Net;
using System.Text;

namespace ALog.Domain.LogTargets.Syslog
{
    public interface ISyslogMessage
    {

        Facility Facility { get; }

        Severity Severity { get; }

        // Syslog sender address end point.
        IPEndPoint RemoteEndPoint { get; }

        DateTime Received { get; }

        // Variable for receiver(MessageReceived.eventHandler) to hold text
        string Text { get; set; }

        Encoding TextEncoding { get; set; }

        string GetHostName();
        long FrameSize { get; }
    }
}
