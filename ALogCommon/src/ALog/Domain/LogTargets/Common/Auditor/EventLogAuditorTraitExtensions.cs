/*
 * Reads and writes the Windows event log settings of an audited log target. Recommended settings
 * come from one RemoteServer default whose path is adjusted for each log name. Current settings
 * are read lazily through an EventLogSession chosen by GetEventLogSession. An update first makes
 * sure the target directory exists and grants Modify to the event log service account, then writes
 * the path, rotation mode and size and saves them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using static ALog.Domain.Common.Win32.EventLogAPI;
using ALog.Domain.Common.Wnet;
using ALog.Domain.LogTargets.Common.Collector;
using EventLogDef = ALog.Domain.Common.Definitions.EventLog;

namespace ALog.Domain.LogTargets.Common.Auditor
{
    public static class EventLogAuditorTraitExtensions
    {
        public static List<EventLogConfigParameter> GetEventLogConfigsRecommended(this EventLogAuditorTrait trait)
        {
            // Uses the trait's own list of log names.
            return trait.GetEventLogConfigsRecommended(trait.EventLogNamesToConfigure);
        }

        public static List<EventLogConfigParameter> GetEventLogConfigsRecommended(this EventLogAuditorTrait trait, IEnumerable<string> logNames)
        {
            var config = trait.TargetConfig;
            var rServer = new RemoteServer(config.ConnectName, config.AccountFullName, config.AccountPassword, false);

            // The default is queried once and shared by every log. Only Path differs per name.
            var defaultEventLogConfig = rServer.GetEventLogConfigParameterRecommended();
            return logNames.Select(n => new EventLogConfigParameter
            {
                LogName = n,
                Archives = defaultEventLogConfig.Archives,
                MaxSizeInMB = defaultEventLogConfig.MaxSizeInMB,
                Path = EventLogDef.ReplaceDefaultPathFromLogName(n, defaultEventLogConfig.Path),
            }).ToList();
        }

        public static IEnumerable<EventLogConfigParameter> GetEventLogConfigs(this EventLogAuditorTrait trait)
        {
            return trait.GetEventLogConfigs(trait.EventLogNamesToConfigure);
        }

        /// <summary>
        /// Iterator method: the SMB connection and the session are opened on the first MoveNext,
        /// not when the method is called. The session is disposed when enumeration ends or the
        /// enumerator is disposed.
        /// </summary>
        public static IEnumerable<EventLogConfigParameter> GetEventLogConfigs(this EventLogAuditorTrait trait, IEnumerable<string> logNames)
        {
            var config = trait.TargetConfig;
            config.GetSmbConnection().Connect();
            using (var elogSession = GetEventLogSession(config))
            {
                foreach (var logName in logNames)
                {
                    using (var elogConfig = new EventLogConfiguration(logName, elogSession))
                    {
                        yield return new EventLogConfigParameter
                        {
                            LogName = logName,
                            Path = elogConfig.LogFilePath,
                            Archives = (elogConfig.LogMode == EventLogMode.EVT_LOG_AUTO_BACKUP),
                            MaxSizeInMB = (elogConfig.MaximumSizeInBytes / 1024 / 1024),
                        };
                    }
                }
            }
        }

        public static void UpdateEventLogConfig(this EventLogAuditorTrait trait, EventLogConfigParameter param)
        {
            var config = trait.TargetConfig;
            var logger = InternalLog.GetLogger();

            // The SMB connection is opened before the session and before any directory work on the
            // target.
            config.GetSmbConnection().Connect();
            using (var elogSession = GetEventLogSession(config))
            {
                using (var elogConfig = new EventLogConfiguration(param.LogName, elogSession))
                {
                    logger.Info("current eventlog properties were {0}", elogConfig);

                    string targetDirectory;
                    // The local agentless check comes first, so it takes precedence over the
                    // CollectionType branches.
                    if (config.IsLocalAgentlessServer())
                    {
                        var path = Environment.ExpandEnvironmentVariables(param.Path);
                        targetDirectory = Path.GetDirectoryName(path);
                    }
                    else if (config.CollectionType == CollectionType.Agentless)
                    {
                        // The directory is taken from CollectorUtil.ConstructUncPath(param.Path,
                        // ConnectName) instead of from a local expansion of the path.
                        var path = CollectorUtil.ConstructUncPath(param.Path, config.ConnectName);
                        targetDirectory = Path.GetDirectoryName(path);
                    }
                    else if (config.CollectionType == CollectionType.Agent)
                    {
                        var path = Environment.ExpandEnvironmentVariables(param.Path);
                        targetDirectory = Path.GetDirectoryName(path);
                    }
                    else
                    {
                        throw new System.ArgumentException("Invalid CollectionType");
                    }
                    // The directory must exist and grant Modify to the service account before the
                    // log is pointed at it.
                    DirectoryUtil.CreateIfNotExists(targetDirectory);
                    DirectoryUtil.AddAce(targetDirectory, EventLogDef.ServiceAccountName, System.Security.AccessControl.FileSystemRights.Modify);

                    // The print service log is also switched on when it is configured.
                    if (param.LogName == EventLogDef.PrintServiceLogName)
                    {
                        elogConfig.IsEnabled = true;
                    }
                    // Stores param.Path as given, not the expanded or UNC form used above for the
                    // directory.
                    elogConfig.LogFilePath = param.Path;
                    elogConfig.LogMode = param.RotationMode;
                    // The long arithmetic avoids int overflow. For example, 20 MB becomes
                    // 20,971,520 bytes.
                    elogConfig.MaximumSizeInBytes = 1024L * 1024 * param.MaxSizeInMB;
                    // None of the property changes above take effect until SaveChanges.
                    elogConfig.SaveChanges();

                    logger.Info("eventlog properties were updated. [{0}] [{1}]", elogSession.Server, elogConfig);
                }
            }
        }

        // internal utilities
        static EventLogSession GetEventLogSession(LogTargetConfig config)
        {
            // Picks the session: local for a local agentless server, remote on ConnectName for
            // other agentless targets, and a local session with the account for agent targets.
            if (config.IsLocalAgentlessServer())
            {
                // local
                return new EventLogSession();
            }
            else if (config.CollectionType == CollectionType.Agentless)
            {
                // Agentlessの場合はリモートのログに接続しなければならないので、EventLogSessionの初期化が必要となる。
                // EventLogConifgurationのRawAPIが直接Win32APIを呼ぶようなので、
                // ネットワークパスへ直接アクセスしようとすると拒否されてしまうので、対象接続名を指定
                return new EventLogSession(config.ConnectName, config.ExecAccount.Account, config.AccountDomain);
            }
            else if (config.CollectionType == CollectionType.Agent)
            {
                // Wnetで接続済なのでLoginの必要なし
                return new EventLogSession(config.ExecAccount.Account, config.AccountDomain);
            }
            else
            {
                // Any other CollectionType is rejected.
                throw new System.ArgumentException("Invalid CollectionType: " + config.CollectionType);
            }
        }
    }

    /// <summary>
    /// Settings for one event log, serialized with MaxSizeInMB under the name "MaxSize".
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class EventLogConfigParameter
    {
        [DataMember]
        public string LogName { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember(Name = "MaxSize")]
        public long MaxSizeInMB { get; set; }

        [DataMember]
        public bool Archives { get; set; }

        /// <summary>
        /// Derived from Archives and not serialized. True maps to auto backup, and false maps to
        /// overwriting events as needed. This mirrors how GetEventLogConfigs reads Archives.
        /// </summary>
        [IgnoreDataMember]
        public EventLogMode RotationMode { get { return Archives ? EventLogMode.EVT_LOG_AUTO_BACKUP : EventLogMode.EVT_LOG_OVERWRITE_EVENTS_AS_NECESSARY; } }
    }
}
