/*
 * Accepts TCP connections on one endpoint and runs an asynchronous task per connection that reads
 * syslog frames and passes each one to the event handler. Start creates the listener and the
 * accept loop, and each accepted client is tracked in a shared dictionary until its task ends.
 * Stop closes the listener and every tracked client so that pending reads fail, then waits for the
 * accept loop and all client tasks. The stream converter and the statistics collector are read per
 * connection.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Syslog.Statistics;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    /// <summary>
    /// TCP で接続を受け付け、RFC 6587 のフレーム (octet-counting / non-transparent) を読んでメッセージを通知します。
    /// 接続のストリームは StreamConverter で変換できます (TLS)。
    /// </summary>
    internal class TcpSyslogServerCore
    {
        private readonly string name;
        private readonly IPEndPoint serverEndPoint;
        private readonly int maxFrameSize;
        private readonly EventHandler<MessageReceivedEventArgs> eventHandler;
        private readonly CancellationToken cancellationToken;
        private readonly IInternalLog logger;
        /// <summary>
        /// Maps each live connection to its receive task, so that Stop can close every socket and
        /// wait for every task; each task removes its own entry when it ends.
        /// </summary>
        private readonly ConcurrentDictionary<TcpClient, Task> clients = new ConcurrentDictionary<TcpClient, Task>();

        /// <summary>
        /// Read when each connection starts, so a converter set after Start only applies to later
        /// connections.
        /// </summary>
        private Func<TcpClient, Stream> streamConverter = client => client.GetStream();
        /// <summary>
        /// The default collector is a null implementation, so statistics are only kept when a
        /// collector is supplied.
        /// </summary>
        private IReceiveDataStatisticCollector statCollectorManager = new NullHostStatisticCollectorManager();
        private TcpListener listener;
        private Task acceptLoop;

        public TcpSyslogServerCore(string name, string host, int port, int maxFrameSize,
            EventHandler<MessageReceivedEventArgs> eventHandler, CancellationToken cancellationToken, IInternalLog logger)
        {
            this.name = name;
            this.maxFrameSize = maxFrameSize;
            this.eventHandler = eventHandler;
            this.cancellationToken = cancellationToken;
            // A null logger is replaced so that later logging calls need no null checks.
            this.logger = logger ?? new NullLog();
            // The host is resolved once here, so a host that can't be resolved fails at
            // construction rather than at Start.
            serverEndPoint = new IPEndPoint(SyslogCoreUtil.GetPrimalIpAddress(host), port);
        }

        public TcpSyslogServerCore WithStreamConverter(Func<TcpClient, Stream> converter)
        {
            streamConverter = converter;
            return this;
        }

        public TcpSyslogServerCore WithHostStatisticCollectorManager(IReceiveDataStatisticCollector collector)
        {
            statCollectorManager = collector;
            return this;
        }

        public void Start()
        {
            listener = new TcpListener(serverEndPoint);
            listener.Start();
            // The accept loop is not awaited; Stop waits for it later.
            acceptLoop = AcceptProc();
            logger.Info($"{name} Started. [IP:{serverEndPoint.Address}][Port:{serverEndPoint.Port}]");
        }

        public void Stop()
        {
            // Closing the listener first makes a pending accept fail, and closing the clients
            // makes their pending reads fail, so the waits below can finish.
            listener?.Stop();
            foreach (var client in clients.Keys)
            {
                client.Close();
            }
            try
            {
                acceptLoop?.Wait();
                // Waits on a snapshot of the tasks; faults from sockets closed above surface as
                // the AggregateException that is ignored.
                Task.WaitAll(clients.Values.ToArray());
            }
            catch (AggregateException)
            {
                // the receive tasks end by the closed sockets.
            }
            logger.Info($"{name} Stopped. [IP:{serverEndPoint.Address}][Port:{serverEndPoint.Port}]");
        }

        private async Task AcceptProc()
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                TcpClient client;
                try
                {
                    // After cancellation any failure ends the loop, and a disposed listener also
                    // ends it; other socket errors are logged and accepting goes on.
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception) when (cancellationToken.IsCancellationRequested)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                catch (SocketException ex)
                {
                    logger.Info($"{name} failed to accept. [Error:{ex.Message}]");
                    continue;
                }
                // Each connection runs on the thread pool, so one slow connection doesn't hold up
                // accepting.
                clients[client] = Task.Run(() => ClientProc(client));
            }
        }

        private async Task ClientProc(TcpClient client)
        {
            var remotePoint = (IPEndPoint)client.Client.RemoteEndPoint;
            try
            {
                using (var frameStream = new SyslogFrameStream(streamConverter(client), cancellationToken, maxFrameSize))
                {
                    while (true)
                    {
                        // The first byte of each frame picks the framing: a digit means octet
                        // counting, as in "57 <34>1 ...", and any other byte, such as '<', means
                        // non-transparent framing. A disconnect selects a reader with no frame to
                        // read.
                        var (status, first) = await frameStream.PeekByte();
                        ISyslogFrameReader reader = status == SyslogFrameStream.ReadStatus.Disconnected
                            ? new NullFrameReader()
                            : SyslogCoreUtil.IsAsciiDigit(first)
                                ? (ISyslogFrameReader)new OctetCountFrameReader(frameStream, remotePoint, maxFrameSize)
                                : new NonTransparentFrameReader(frameStream, remotePoint, maxFrameSize);

                        var message = await reader.ReadFrame();
                        if (message == null)
                        {
                            // A null message ends this connection's loop.
                            break;
                        }
                        statCollectorManager.AggregateReadByte(remotePoint.Address.ToString(), message.Received, message.FrameSize);
                        // The handler runs on this connection's task, so no further frames are
                        // read from this connection until it returns.
                        eventHandler(this, new MessageReceivedEventArgs(message));  // EXTERNAL METHOD CALL
                    }
                }
            }
            catch (Exception) when (cancellationToken.IsCancellationRequested)
            {
            }
            catch (Exception ex)
            {
                logger.Info($"{name} closes the connection. [Remote:{remotePoint}][Error:{ex.Message}]");
            }
            finally
            {
                // Runs on every exit path, so the socket is closed and the entry removed even
                // after an error.
                client.Close();
                clients.TryRemove(client, out _);
            }
        }
    }
}
