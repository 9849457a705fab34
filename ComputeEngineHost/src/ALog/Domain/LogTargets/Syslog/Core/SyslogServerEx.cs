/*
 * Front door for receiving syslog: from one SyslogServerConfig it starts separate TCP, UDP, TLS
 * and SNMP listeners, each only if its flag is enabled. Every listener gets the same
 * MessageReceived handler and statistics collector. Start tries each listener in its own
 * try/catch, so one that fails to resolve its host or bind is logged and skipped without stopping
 * the others. A failed listener's field is reset to null, which lets Stop skip it through the
 * null-conditional calls. Set the collector and subscribe to MessageReceived before calling Start,
 * since both are read there.
 */
using ALog.Domain.Common;
using System;
using System.Threading;
using ALog.Domain.LogTargets.Syslog.Statistics;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    public class SyslogServerEx : ISyslogServer
    {
        private readonly string host;
        private readonly int tcpPort;
        private readonly int udpPort;
        private SnmpConfig snmpConfig;
        private readonly TlsConfig tlsConfig;
        private readonly CancellationToken cancellationToken;

        private TcpSyslogServer tcpSyslogServer = null;
        private UdpSyslogServer udpSyslogServer = null;
        private SnmpServer snmpServer = null;
        private TlsSyslogServer tlsSyslogServer = null;

        private readonly IInternalLog logger;
        private IReceiveDataStatisticCollector statCollectorManager;
        private readonly int maxFrameSize;

        /// <summary>
        /// Listeners receive the delegate value current at Start. Handlers added or removed
        /// afterwards do not reach them, and with no subscriber they are given null.
        /// </summary>
        public event EventHandler<MessageReceivedEventArgs> MessageReceived;

        /// <summary>
        /// TcpEnabled and UdpEnabled start from the config but can be changed before Start; the TLS
        /// and SNMP flags are read from their config objects at Start.
        /// </summary>
        public bool TcpEnabled { get; set; }

        public bool UdpEnabled { get; set; }

        public SyslogServerEx(SyslogServerConfig config, CancellationToken cancellationToken, IInternalLog logger = null)
        {
            this.logger = logger ?? new NullLog();

            host = config.HostName;
            TcpEnabled = config.TcpEnabled;
            tcpPort = config.TcpPort;
            UdpEnabled = config.UdpEnabled;
            udpPort = config.UdpPort;
            maxFrameSize = config.MaxFrameSize;
            tlsConfig = config.TlsConfig;
            snmpConfig = config.SnmpConfig;
            this.cancellationToken = cancellationToken;
            statCollectorManager = new NullHostStatisticCollectorManager();
        }

        /// <summary>
        /// Returns this for chaining; it only affects listeners started after the call.
        /// </summary>
        public SyslogServerEx WithHostStatisticCollectorManager(IReceiveDataStatisticCollector collector)
        {
            statCollectorManager = collector;
            return this;
        }

        public void Start()
        {
            if (TcpEnabled)
            {
                try
                {
                    // TCP and TLS get maxFrameSize to bound each frame; UDP takes no frame size
                    // and wraps each datagram whole.
                    tcpSyslogServer = new TcpSyslogServer(host, tcpPort, maxFrameSize, this.MessageReceived, cancellationToken, logger);
                    tcpSyslogServer.WithHostStatisticCollectorManager(statCollectorManager);
                    tcpSyslogServer.Start();
                }
                catch (Exception ex)
                {
                    // Must never fail on a syslog port
                    var logMsg = $"Fail to start TcpSyslogServer. [Error:{ex.Message}]";
                    // These start failures are logged at Info level and not rethrown, so Start
                    // carries on with the next listener.
                    logger.Info(logMsg);

                    // Do not retain dirty object.
                    tcpSyslogServer = null;
                }
            }

            if (UdpEnabled)
            {
                try
                {
                    udpSyslogServer = new UdpSyslogServer(host, udpPort, this.MessageReceived, cancellationToken, logger);
                    udpSyslogServer.WithHostStatisticCollectorManager(statCollectorManager);
                    udpSyslogServer.Start();
                }
                catch (Exception ex)
                {
                    // Must never fail on a syslog port
                    // Start up of the UDP must not fail.
                    var logMsg = $"Fail to start UdpSyslogServer. [Error:{ex.Message}]";
                    logger.Info(logMsg);

                    // Do not retain dirty object.
                    udpSyslogServer = null;
                }

            }

            if (tlsConfig.TlsEnabled)
            {
                try
                {
                    // Unlike TCP, the TLS listener is given the certificate store name and
                    // thumbprint from tlsConfig before it starts.
                    tlsSyslogServer = new TlsSyslogServer(host, tlsConfig.TlsPort, maxFrameSize, this.MessageReceived, cancellationToken, logger)
                        .WithServerCertificationParams(tlsConfig.StoreName, tlsConfig.ThumbPrint)
                        .WithHostStatisticCollectorManager(statCollectorManager);
                    tlsSyslogServer.Start();
                }
                catch (Exception ex)
                {
                    // Must never fail on a syslog port
                    var logMsg = $"Fail to start TlsSyslogServer. [Error:{ex.Message}]";
                    logger.Info(logMsg);

                    // Do not retain dirty object.
                    tlsSyslogServer = null;
                }
            }

            if (snmpConfig.Enabled)
            {
                try
                {
                    // SNMP takes the whole snmpConfig and is not given the cancellation token.
                    snmpServer = new SnmpServer(host, snmpConfig, this.MessageReceived, logger)        // TRAP
                        .WithHostStatisticCollectorManager(statCollectorManager);
                    snmpServer.Start();
                }
                catch (Exception ex)
                {
                    // Must never fail on a syslog port
                    var logMsg = $"Fail to start SnmpServer. [Error:{ex.Message}]";
                    logger.Info(logMsg);

                    // Do not retain dirty object.
                    snmpServer = null;
                }
            }
        }

        public void Stop()
        {
            // Stops listeners in the order they were started; any that were disabled or failed to
            // start are null and skipped.
            tcpSyslogServer?.Stop();
            udpSyslogServer?.Stop();
            tlsSyslogServer?.Stop();
            snmpServer?.Stop();
        }
    }
}
