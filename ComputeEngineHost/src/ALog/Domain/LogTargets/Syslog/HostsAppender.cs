/*
 * Splits incoming syslog traffic into one SimpleAppender per sending host, created on first sight
 * of that host. Write turns the message's host name into a file-system-safe key, looks it up in a
 * concurrent dictionary, and creates and starts a new appender on a miss. Each child is configured
 * from the shared HostsAppendersConfig and is given AbortHost as its abort action, so a child
 * whose write fails is removed and stopped, and the host's next message builds a fresh one. Start
 * must run before Write has any effect, and one lock serialises Start, Write, Stop, AddHost and
 * AbortHost.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Syslog
{
    internal class HostsAppender : IAppender, IDisposable
    {
        internal IAppender AddHost(string hostName)
        {
            // The name is converted here as well as in Write; the conversion is idempotent, so the
            // dictionary key stored below matches the key Write looks up.
            hostName = ToFileSystemName(hostName);
            lock (lockObj)
            {
                SimpleAppenderConfig config = new SimpleAppenderConfig
                {
                    Enabled = true,
                    Name = hostName,
                    OutputRoot = param.Configuration.MakeHostNameDirectory ? System.IO.Path.Combine(param.Configuration.OutputRoot, hostName) : param.Configuration.OutputRoot,
                    Schedule = param.Configuration.DefaultRotateSchedule,
                    RotateSize = param.Configuration.DefaultRotateSize,
                    AppenderAbortAction = AbortHost,
                    FileType = param.Configuration.FileType
                };
                return AddHost(config);
            }
        }
        private static string ToFileSystemName(string hostName)
        {
            // Null and empty names are returned unchanged.
            if (string.IsNullOrEmpty(hostName)) return hostName;
            char[] invalid = System.IO.Path.GetInvalidFileNameChars();
            char[] chars = hostName.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Every character the platform forbids in file names becomes '_', for example
                // "web/01" becomes "web_01".
                if (Array.IndexOf(invalid, chars[i]) >= 0) chars[i] = '_';
            }
            string name = new string(chars);
            // A name made only of dots and spaces, such as "..", would refer to a directory;
            // replacing its dots gives "__".
            if (name.Trim('.', ' ').Length == 0) name = name.Replace('.', '_');
            return name;
        }
        internal IAppender AddHost(SimpleAppenderConfig config)
        {
            IAppender appender = (IAppender)config.MakeInstance(param.RotateTickerManager, param.CancellationToken, logger);
            // An existing entry under the same name is replaced by the new appender; the old one
            // is not stopped here.
            appenders.AddOrUpdate(config.Name, appender, (k, v) => appender);
            return appender;
        }
        internal void AbortHost(SimpleAppender appender, Exception ex)
        {
            AbortHost(appender.Name ,ex);
        }
        internal void AbortHost(string hostName, Exception sourceEx)
        {
            lock (lockObj)
            {
                // ToRecursiveMessage is called on sourceEx directly, so this path expects a
                // non-null exception.
                logger.Info($"Aborting SimpleAppender of HostsAppender. [Name:{hostName}][Exception:{sourceEx.ToRecursiveMessage()}]");
                try
                {
                    // Removing the entry first means the next Write for this host misses and
                    // creates a new appender.
                    if (appenders.TryRemove(hostName, out IAppender actualAppender))
                    {
                        if (actualAppender != null)
                        {
                            actualAppender.Stop();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures while stopping one host are logged and swallowed so the caller,
                    // often a child's Write, continues.
                    logger.Info($"Fail to abort single host Fails. Process continued. [Name:{hostName}][Exception:{ex.ToRecursiveMessage()}]");
                }
            }
        }
        public HostsAppender(AppenderRuntimeParameters<HostsAppendersConfig> param)
        {
            isRunning = false;
            logger = param.Logger;
            this.param = param;
            appenders = new ConcurrentDictionary<string, IAppender>();
            // The root directory is created up front, before any host directory or file is needed.
            LoggedIO.CheckAndCreateDirectory(this.param.Configuration.OutputRoot, logger);
        }

        private readonly IInternalLog logger;
        private readonly ConcurrentDictionary<string, IAppender> appenders;
        private readonly AppenderRuntimeParameters<HostsAppendersConfig> param;
        private readonly object lockObj = new object();
        private volatile bool isRunning;
        public bool Enabled => param.Configuration.Enabled;
        public string Name => param.Configuration.Name;

        public void Start()
        {
            lock (lockObj)
            {
                logger.Trace($"Start HostsAppender started. [Name:{param.Configuration.Name}] [Format:{param.Configuration.FileType}]");
                isRunning = true;
                logger.Info($"Start HostsAppender. [Name:{param.Configuration.Name}] [Format:{param.Configuration.FileType}]");
            }
        }
        public void Write(ISyslogMessage message)
        {
            // A disabled appender ignores messages without taking the lock.
            if (!Enabled) return;
            lock (lockObj)
            {
                if (!isRunning)
                {
                    return;
                }
                string hostName = ToFileSystemName(message.GetHostName());

                bool isHit = appenders.TryGetValue(hostName, out IAppender targetAppender);
                if (isHit == false)
                {
                    // The new child is started immediately so its Write is not ignored by its own
                    // isRunning check.
                    targetAppender = AddHost(hostName);
                    targetAppender.Start();
                }
                try
                {
                    // Exceptions from the child are swallowed here; by then the child has already
                    // invoked AbortHost, which removed it.
                    targetAppender?.Write(message);
                }
                catch (Exception)
                {
                }
            }

        }

        public void Stop()
        {
            logger.Trace($"Stop HostsAppender started. [Name:{param.Configuration.Name}]");
            // A disabled appender never started, so there is nothing to close.
            if (!Enabled) return;
            lock (lockObj)
            {
                if (isRunning)
                {
                    isRunning = false;
                    foreach (KeyValuePair<string, IAppender> kv in appenders)
                    {
                        try
                        {
                            kv.Value.Stop(); // Close open files of each host
                        }
                        catch (Exception)
                        {
                        }
                    }
                    logger.Info($"Stop HostsAppender. [Name:{param.Configuration.Name}]");
                }
            }
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
