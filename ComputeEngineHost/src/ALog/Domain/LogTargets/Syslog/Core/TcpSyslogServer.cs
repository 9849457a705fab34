/*
 * Plain TCP syslog listener built as a thin wrapper: it creates a TcpSyslogServerCore named
 * "TcpSyslogServer" and forwards Start, Stop and the statistics collector to it.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Syslog.Statistics;
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class TcpSyslogServer
    {
        private readonly TcpSyslogServerCore core;
        private readonly IInternalLog logger;

        public TcpSyslogServer(string host, int port, int frameSize,
            EventHandler<MessageReceivedEventArgs> eventHandler, CancellationToken cancellationToken, IInternalLog logger = null)
        {
            this.logger = logger ?? new NullLog();

            core = new TcpSyslogServerCore("TcpSyslogServer", host, port, frameSize, eventHandler, cancellationToken, this.logger);
            // The converter hands the core each accepted client's plain network stream to read
            // frames from.
            core.WithStreamConverter(ConvertStream);
        }

        private Stream ConvertStream(TcpClient inClient)
        {
            return inClient.GetStream();
        }

        /// <summary>
        /// Returns this so it can be chained like the other listeners.
        /// </summary>
        public TcpSyslogServer WithHostStatisticCollectorManager(IReceiveDataStatisticCollector collector)
        {
            core.WithHostStatisticCollectorManager(collector);
            return this;
        }

        public void Start()
        {
            core.Start();
        }

        public void Stop()
        {
            core.Stop();
        }
    }
}
