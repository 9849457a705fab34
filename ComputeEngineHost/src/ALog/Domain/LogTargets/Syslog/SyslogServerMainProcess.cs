/*
 * Runs the syslog server pipeline: the network server raises MessageReceived, MessageReceiver puts
 * each message on a bounded BlockingCollection, and a single long-running dispatch task hands
 * messages one by one to the AppenderManager. The constructor builds the server, a statistics
 * writer driven by a cron ticker, and every configured appender, all sharing one
 * RotateTickerManager and one cancellation token. Start brings up the appenders before the server
 * so early messages have a started target, and returns the dispatch task. Stop shuts the server,
 * completes the queue, waits for the queue to drain, and then stops the appenders so pending
 * messages are written before files close.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using Samples.Engine;

[assembly: InternalsVisibleTo("SyslogDomainTest")]
namespace ALog.Domain.LogTargets.Syslog
{
    public class SyslogServerMainProcess : IDisposable
    {
        internal void MessageReceiver(object sender, MessageReceivedEventArgs args)
        {
            // The collection is bounded, so once MaxQueueCount messages are waiting, Add blocks
            // the server's receiving thread until the dispatch loop catches up.
            messageQueue.Add(args.Message);
        }
        void MessageDispatchLoop()
        {
            try
            {
                logger.Info($"Start SyslogServerMainProcess MessageDispatchLoop. [Name:{nameof(SyslogServerMainProcess)}]");
                // The loop ends once adding is completed and every queued message has been
                // written.
                foreach (ISyslogMessage message in messageQueue.GetConsumingEnumerable())
                {
                    try
                    {
                        // The loop is the only consumer, so appenders see messages in arrival
                        // order from a single thread.
                        appenderManager.Write(message);
                    }
                    catch (Exception ex) when (!(ex is OperationCanceledException))
                    {
                        // A failing message is logged and skipped; the loop goes on with the next
                        // one.
                        logger.LogMessage(MessageID.SLS_E_9999, ex);
                    }
                }
            }
            catch (OperationCanceledException)
            {
                logger.Info($"HostsAppender SyslogServerMainProcess receives cancelled. [Name:{nameof(SyslogServerMainProcess)}]");
            }
            catch (Exception ex)
            {
                logger.LogMessage(MessageID.SLS_E_9999, ex);
            }
            finally
            {
                logger.Info($"End SyslogServerMainProcess MessageDispatchLoop. [Name:{nameof(SyslogServerMainProcess)}]");
            }
        }

        public SyslogServerMainProcess(SyslogServerConfig config, AppenderConfig appenderConfig)
        {
            {
                logger = config.logger;
                cancellationTokenSource = new CancellationTokenSource();
                // Default capacity from SyslogServerConfig is 50000 messages.
                messageQueue = new BlockingCollection<ISyslogMessage>(config.MaxQueueCount);

                // create statistic
                var hostStastisticCollector = new Statistics.HostStatisticCollectorManager();

                syslogServer = new Core.SyslogServerEx(config, cancellationTokenSource.Token, logger).WithHostStatisticCollectorManager(hostStastisticCollector);
                syslogServer.MessageReceived += MessageReceiver;

                _rotateTickerManager = new RotateTickerManager(logger);

                // add statistic file write case
                var statisticFileWriter = new Statistics.StatisticsFileWriter(hostStastisticCollector, config.StatisticFilePath, config.TempFolder, config.logger);
                // The statistics file is rotated once at construction; afterwards the ticker below
                // writes it on its schedule.
                statisticFileWriter.Rotate();
                _rotateTickerManager.AddTicker("__statistic__", "*/1", () =>
                {
                    statisticFileWriter.Write();
                    // Each tick writes the statistics and then lets the collector close its time
                    // window at the current time.
                    hostStastisticCollector.TriggerElapseTime(TimeUtil.Now());
                });
            }

            appenderManager = new AppenderManager(logger);

            foreach (AppenderConfigBase appenderConf in appenderConfig.ListAppenders())
            {
                // Declared dynamic so the AddAppender overload is chosen at run time from the
                // instance's actual type.
                dynamic appender;

                appender = appenderConf.MakeInstance(_rotateTickerManager, cancellationTokenSource.Token, logger);

                appenderManager.AddAppender(appender);
            }
        }

        public Task Start()
        {
            logger.Trace("Start SyslogServerMainProcess started.");

            appenderManager.Start();
            syslogServer.Start();
            _rotateTickerManager.Start();

            // LongRunning asks the scheduler for a dedicated thread, since the loop blocks for the
            // lifetime of the server.
            dispatchLoopTask = new Task(MessageDispatchLoop, TaskCreationOptions.LongRunning);
            dispatchLoopTask.Start();

            logger.Info("Start SyslogServerMainProcess.");
            return dispatchLoopTask;
        }

        public void Stop()
        {
            logger.Info("Stop SyslogServerMainProcess started.");

            // The token is cancelled before the queue is completed; the loop still drains the
            // queued messages and ends when the queue is completed.
            cancellationTokenSource.Cancel();
            syslogServer?.Stop();
            // Completing the queue is what ends GetConsumingEnumerable; any later Add from the
            // server throws.
            messageQueue?.CompleteAdding();

            // Stop must follow Start, because dispatchLoopTask is only created there.
            dispatchLoopTask.Wait();
            appenderManager.Stop();

            logger.Info("Stop SyslogServerMainProcess ended.");
        }

        public void Dispose()
        {
            // Dispose only releases resources; Stop has to be called first to end the dispatch
            // task.
            dispatchLoopTask?.Dispose();
            messageQueue?.Dispose();
            cancellationTokenSource?.Dispose();
        }

        private readonly ISyslogServer syslogServer;
        private readonly IInternalLog logger;
        private readonly CancellationTokenSource cancellationTokenSource;
        private readonly BlockingCollection<ISyslogMessage> messageQueue;
        private readonly AppenderManager appenderManager;
        private readonly RotateTickerManager _rotateTickerManager;

        private Task dispatchLoopTask;
    }
}
