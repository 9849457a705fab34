/*
 * Fans each syslog message out to a list of appenders and treats them as one IAppender. Appenders
 * are added directly or built from config objects through MakeInstance. Write sends the message to
 * every appender in turn. One that throws is logged, stopped and dropped for good, and when none
 * are left Write throws. A single lock covers adding, starting, writing and stopping, so these
 * never overlap.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities.Syslog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Manages IAppender
    /// </summary>
    internal class AppenderManager : IAppender
    {
        private readonly IInternalLog logger;
        /// <summary>
        /// isRunning is set by Start and cleared by Stop, and Stop uses it to become a no-op when
        /// nothing has been started.
        /// </summary>
        private volatile bool isRunning;
        private readonly object lockObj = new object();
        /// <summary>
        /// Only the lock ever touches this list, and failing appenders are removed from it for the
        /// rest of the manager's life.
        /// </summary>
        private readonly List<IAppender> appenders;

        /// <summary>
        /// Name of Appender
        /// </summary>
        public string Name => "AppenderManager";

        public bool Enabled => true;

        /// <summary>
        /// Initializes a new instance of the <see cref="AppenderManager"/> class.
        /// </summary>
        /// <param name="logger"><see cref="IInternalLog"/>Logger</param>
        public AppenderManager(IInternalLog logger = null)
        {
            this.logger = logger ?? new NullLog();
            this.isRunning = false;
            this.appenders = new List<IAppender>();
        }

        /// <summary>
        /// Add IAppender to the collection
        /// </summary>
        /// <param name="appender">IAppender to be managed</param>
        public void AddAppender(IAppender appender)
        {
            lock (this.lockObj)
            {
                this.appenders.Add(appender);
            }
        }

        /// <summary>
        /// Add appender by instanciating AppenderConfig object
        /// </summary>
        /// <param name="appenderConfigBase">Appender configuration object</param>
        /// <param name="logger">The <see cref="IInternalLog"/>logger object</param>
        /// <param name="rotateTickerManager">The <see cref="RotateTickerManager"/>object</param>
        /// <param name="cancellationToken">The <see cref="CancellationToken"/>object</param>
        public void AddAppender(AppenderConfigBase appenderConfigBase, IInternalLog logger, RotateTickerManager rotateTickerManager, CancellationToken cancellationToken)
        {
            // The cast to dynamic defers overload choice to run time: an object that implements
            // IAppender binds to the IAppender overload, while an object of neither type throws a
            // binder exception.
            this.AddAppender((dynamic)appenderConfigBase.MakeInstance(rotateTickerManager, cancellationToken, logger));
        }

        /// <summary>
        /// Starts the appender
        /// </summary>
        public void Start()
        {
            lock (this.lockObj)
            {
                // The flag is set before any appender starts, so if one Start throws, a later Stop
                // still stops the appenders that were already started.
                this.isRunning = true;

                foreach (IAppender appender in this.appenders)
                {
                    appender.Start();
                }
            }
        }

        /// <summary>
        /// Write the message into target appender
        /// </summary>
        /// <param name="message">Message to write</param>
        public void Write(ISyslogMessage message)
        {
            lock (this.lockObj)
            {
                // Failed appenders are collected here and removed after the loop, because removing
                // items from a List while a foreach is walking it throws.
                var deactivateAppenders = new List<IAppender>();

                foreach (IAppender appender in this.appenders)
                {
                    try
                    {
                        appender.Write(message);
                    }
                    catch (Exception e)
                    {
                        if (appender == null) continue;

                        this.logger.Info("Appender fails to write." +
                            $"Process continued. [Appender:{appender?.Name ?? "N/A"}][Exception:{e.ToRecursiveMessage()}]");
                        // If Stop itself throws here, the error is ignored, so the appender is
                        // still removed and the others still receive the message.
                        try
                        {
                            appender.Stop();
                        }
                        catch (Exception)
                        {
                        }

                        deactivateAppenders.Add(appender);
                    }
                }

                // Remove deactivateAppenders
                foreach (var deactivateAppender in deactivateAppenders)
                {
                    // Removal is permanent, so later messages skip this appender even if its error
                    // was temporary.
                    this.appenders.Remove(deactivateAppender);
                }

                // When every appender has failed, every call throws, and so does the first Write
                // on a manager that has none. Example: two appenders both fail on one message,
                // both are removed, and the exception follows.
                if (!this.appenders.Any())
                {
                    throw new InvalidOperationException("No appenders are working in AppenderManager. Process Aborted.");
                }
            }
        }

        /// <summary>
        /// Stops the appender
        /// </summary>
        public void Stop()
        {
            lock (this.lockObj)
            {
                // Stop does nothing if Start has not been called, or if Stop has already run.
                if (!this.isRunning)
                {
                    return;
                }

                foreach (IAppender appender in this.appenders)
                {
                    try
                    {
                        // Errors are ignored one appender at a time, so each remaining appender
                        // still gets its Stop call.
                        appender.Stop();
                    }
                    catch (Exception)
                    {
                    }
                }

                this.isRunning = false;
            }
        }
    }
}
