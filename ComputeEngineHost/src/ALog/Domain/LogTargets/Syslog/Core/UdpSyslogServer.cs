/*
 * Receives syslog over UDP, treating each datagram as one complete message. The constructor
 * resolves the bind address, and Start binds a UdpClient and launches the receive loop without
 * awaiting it. Stop closes the socket and then waits for that loop task. Inside the loop, each
 * datagram is parsed into a SyslogMessageEx, counted by the statistics collector under the
 * sender's address, and raised through the event handler on the loop itself.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Syslog.Statistics;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class UdpSyslogServer
    {
        private readonly IPEndPoint serverEndPoint;
        private UdpClient receiver;
        private readonly IInternalLog logger;
        private readonly EventHandler<MessageReceivedEventArgs> eventHandler;
        private readonly CancellationToken cancellationToken;

        private IReceiveDataStatisticCollector statCollectorManager;
        public Task mainReceiverLoop;
        public bool Enabled { get; set; }

        public string Host { get; }

        public int Port { get; }

        public UdpSyslogServer(string host, int port, EventHandler<MessageReceivedEventArgs> eventHandler,
            CancellationToken cancellationToken, IInternalLog logger = null)
        {
            this.logger = logger ?? new NullLog();
            Host = host;
            Port = port;
            this.eventHandler = eventHandler;
            this.cancellationToken = cancellationToken;

            // Resolution happens here, so an unknown host, or one with no usable IPv4 address,
            // throws from the constructor rather than from Start.
            var hostAddress = SyslogCoreUtil.GetPrimalIpAddress(host);
            serverEndPoint = new IPEndPoint(hostAddress, Port);
            statCollectorManager = new NullHostStatisticCollectorManager();
        }

        public UdpSyslogServer WithHostStatisticCollectorManager(IReceiveDataStatisticCollector collector)
        {
            statCollectorManager = collector;
            return this;
        }

        public void Start()
        {
            // Binding can throw if the port is already in use; the loop is launched only after the
            // socket exists.
            receiver = new UdpClient(serverEndPoint);
            mainReceiverLoop = UdpServerProc();
            logger.Info($"UdpSyslogServer Started. [Host:{Host}][IP:{serverEndPoint.Address}][Port:{Port}]");
        }

        public void Stop()
        {
            try
            {
                receiver?.Close();
                // The wait ends when the loop task finishes or the token is cancelled; a
                // cancellation is swallowed, and the finally block still logs the stop.
                mainReceiverLoop?.Wait(this.cancellationToken);
            }
            catch (OperationCanceledException)
            {
                // Cancelation Exception.
                return;
            }
            finally
            {
                logger.Info($"UdpSyslogServer Stopped. [Host:{Host}][IP:{serverEndPoint.Address}][Port:{Port}]");
            }
        }

        private async Task UdpServerProc()
        {
            try
            {
                while (receiver != null)
                {
                    UdpReceiveResult udpResult;
                    try
                    {
                        // Asynchronous invoking via task-based proc with ReceiveAsync blocked till arrive message.
                        udpResult = await receiver?.ReceiveAsync();

                        // Notify arrive message.
                        var message = new SyslogMessageEx(TimeUtil.Now(), udpResult.RemoteEndPoint, udpResult.Buffer);
                        statCollectorManager.AggregateReadByte(message.RemoteEndPoint.Address.ToString(), message.Received, message.FrameSize);
                        var eventArgs = new MessageReceivedEventArgs(message);
                        // The handler runs synchronously on the receive loop, so a slow subscriber
                        // delays reading the next datagram; an exception it throws is logged and
                        // the loop continues.
                        eventHandler(this, eventArgs);  // EXTERNAL METHOD CALL
                    }
                    catch (OperationCanceledException)
                    {
                        // Prolonged exception
                        return;
                    }
                    catch (SocketException ex) when (ex.ErrorCode == 10004)
                    {
                        // Suppress InterruptedByUserException
                        return;
                    }
                    catch (Exception) when (cancellationToken.IsCancellationRequested)
                    {
                        return;
                    }
                    catch (Exception ex)
                    {
                        // Any other failure, such as a datagram whose priority prefix
                        // SyslogMessageEx cannot parse, is logged, and the loop goes on to the
                        // next receive.
                        logger.LogMessage(MessageID.SYS_005, ex, "UDP receiver caught exception in receiver loop.");
                    }
                }
            }
            finally
            {
                // However the loop ends, the socket is closed and cleared, so the while condition
                // and Stop see it as gone.
                receiver?.Close();
                receiver = null;
            }
        }
    }
}
