/*
 * Wraps one remote Windows host, identified by serverName (the only serialized field), and
 * administers it through UNC paths, WNet connections and remote event log sessions. Constructing
 * with credentials opens an IPC$ connection through NetConnection and keeps an Account whose
 * domain is reused for every event log session. The event log methods first force an SMB
 * connection, then read or write each log's path, rotation mode and size. The recommended settings
 * start from the shared drive root with the most free space. The path, share and audit helpers all
 * turn local server paths into UNC paths, and Dispose releases the IPC$ connection.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.AccessControl;
using System.IO;
using System.Net.NetworkInformation;
using System.Management;
using System.Net.Sockets;

using ALog.Domain.Common.Validator;
using ALog.Domain.LogTargets.Common.Auditor;
using ALog.Domain.LogTargets.Common.Collector;
using ALog.Domain.LogTargets.Windows.Auditor;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common.Wnet
{
    [DataContract]
    public class RemoteServer : IDisposable
    {
        /// <summary>
        /// Null when the constructor got an empty user name or password, which is why Disconnect
        /// and Dispose check it.
        /// </summary>
        [IgnoreDataMember]
        NetConnection netconn;

        [DataMember]
        string serverName;

        /// <summary>
        /// Set only by the credential constructors, so a server built from a name alone has no
        /// account to hand to the SMB and event log sessions.
        /// </summary>
        [IgnoreDataMember]
        Account account;

        [IgnoreDataMember]
        string accountDomain;



        /// <summary>
        /// Only stores the name and makes no connection; the event log methods rely on one of the
        /// credential constructors having run.
        /// </summary>
        public RemoteServer(string serverName)
        {
            this.serverName = serverName;
        }

        /// <summary>
        /// When both user name and password are given, the IPC$ connection is opened right away and
        /// fails with ALogUseCaseException if it cannot be made; Reconnect first drops any existing
        /// connection to the same share. An Account is built even from empty credentials, in which
        /// case no connection is opened.
        /// </summary>
        public RemoteServer(string serverName, string userName, string password, bool reconnect = false) :
            this(serverName)
        {
            //userNameとpasswordが違ったらNetConnection.ConnectInternalは_ERROR_NO_SUCH_LOGON_SESSION(1312)を吐く
            if (!string.IsNullOrEmpty(userName) && !string.IsNullOrEmpty(password))
            {
                netconn = new NetConnection(this.serverName, userName, password);
                if (reconnect == true)
                {
                    netconn.Reconnect();
                }
                else
                {
                    netconn.Connect();
                }
            }

            account = new Account(userName, password);
            accountDomain = account.AccountDomainName;
        }

        /// <summary>
        /// Reads the account's login id and password before the chained constructor runs, so
        /// account must not be null.
        /// </summary>
        public RemoteServer(string serverName, Account account, bool reconnect = false) :
            this(serverName, account.LoginId, account.Password, reconnect)
        {
        }

        #region EventLog

        /// <summary>
        /// 保存ファイルパス、ローテーションモード、最大ファイルサイズを指定して、イベントログのプロパティを更新
        /// </summary>
        /// <param name="param">イベントログ設定</param>
        public void UpdateEventLogConfig(EventLogConfigParameter param)
        {
            var logger = InternalLog.GetLogger();
            // Validation runs before any remote call, so a bare file name or a missing drive fails
            // without changing the server.
            CheckPath(param.Path);

            // EventLogConfiguration はSMB経由でなければ安定しないため、このタイミングで強制的に有効にする。
            new SmbConnection(serverName, account).Connect();

            using (var elogSession = new EventLogSession(serverName, account, accountDomain))
            using (var config = new EventLogConfiguration(param.LogName, elogSession))
            {
                logger.Info("current eventlog properties were {0}", config);

                // The folder is created and secured through its UNC form, while config.LogFilePath
                // below still receives the local path param.Path as given.
                var uncPath = CollectorUtil.ConstructUncPath(param.Path, serverName);
                var uncDir = Path.GetDirectoryName(uncPath);
                DirectoryUtil.CreateIfNotExists(uncDir); // ログ更新前に作成しておかないとEventLogConfiguration.LogFilePath の設定が失敗
                // Grants Modify on the folder to the event log service account so that it can
                // create and rotate files there.
                DirectoryUtil.AddAce(uncDir, Definitions.EventLog.ServiceAccountName, FileSystemRights.Modify);

                if (param.LogName == Definitions.EventLog.PrintServiceLogName)
                {
                    // このログがOSのデフォルトで無効になっています。
                    config.IsEnabled = true;
                }

                config.LogFilePath = param.Path;
                config.LogMode = param.RotationMode;
                // Converts MB to bytes; for example, 500 becomes 500 * 1024 * 1024 = 524288000.
                config.MaximumSizeInBytes = param.MaxSizeInMB * 1024 * 1024;
                // Nothing reaches the server until SaveChanges, which sends the enabled flag,
                // path, mode and size together.
                config.SaveChanges();
                logger.Info("eventlog properties were updated. [{0}] [{1}]", elogSession.Server, config);
            }
        }

        /// <summary>
        /// 最も空き容量のあるドライブにEventLogを書き込む前提の推奨値を返します。
        /// 空きドライブが見つからない場合は C:\ を選びます。
        /// </summary>
        /// <returns>推奨設定</returns>
        public EventLogConfigParameter GetEventLogConfigParameterRecommended()
        {
            // Places an EventLogs folder under the root from GetMaxFreeDriveLocalPath, e.g.
            // D:\EventLogs when D:\ is the shared root with most free space, otherwise
            // C:\EventLogs.
            var logPath = Path.Combine(this.GetMaxFreeDriveLocalPath(), "EventLogs");

            // LogName stays null because this is a template that GetEventLogConfigRecommended
            // copies for each log name.
            return new EventLogConfigParameter()
            {
                LogName = null,
                Path = logPath,
                Archives = true,
                MaxSizeInMB = 500,
            };
        }


        public EventLogConfigParameterCollection GetEventLogConfig()
        {
            // Forces the same SMB connection as UpdateEventLogConfig before the session is opened.
            new SmbConnection(serverName, account).Connect();
            using (var elogSession = new EventLogSession(serverName, account, accountDomain))
            {
                var logNames = this.EnumerateEventLogNamesToConfigure();
                // Select is lazy, so the configurations are only opened by ToList below, which
                // must stay inside the session's using block.
                var enumerable = logNames.Select(n =>
                {
                    using (var config = new EventLogConfiguration(n, elogSession))
                    {
                        return new EventLogConfigParameter()
                        {
                            LogName = n,
                            Path = config.LogFilePath,
                            Archives = config.LogMode == EventLogAPI.EventLogMode.EVT_LOG_AUTO_BACKUP,
                            MaxSizeInMB = config.MaximumSizeInBytes / 1024 / 1024,
                        };
                    }
                });
                return new EventLogConfigParameterCollection(enumerable.ToList());
            }
        }

        /// <summary>
        /// サーバーから取得可能なEventLogコレクションを基に、
        /// 各ログバージョンの現在設定とは無縁のパスがデフォルト値にセットされ、各ログネームに対して適応された状態のコレクションを返します。
        /// </summary>
        /// <returns>推奨設定</returns>
        public EventLogConfigParameterCollection GetEventLogConfigRecommended()
        {
            // Asks the server for its shares and their free space, so this needs network access
            // even though no current log settings are read.
            var defaultEventLogConfig = GetEventLogConfigParameterRecommended();
            var logNames = this.EnumerateEventLogNamesToConfigure();
            var enumerable = logNames.Select(n => new EventLogConfigParameter()
                {
                    LogName = n,
                    Archives = defaultEventLogConfig.Archives,
                    MaxSizeInMB = defaultEventLogConfig.MaxSizeInMB,
                    Path = Definitions.EventLog.ReplaceDefaultPathFromLogName(n, defaultEventLogConfig.Path),
                })
                ;

            return new EventLogConfigParameterCollection(enumerable.ToList());
        }



        IEnumerable<string> EnumerateEventLogNamesToConfigure()
        {
            // Version 6.1 and later gets the print service log in place of the System log; earlier
            // versions get the System log.
            var version = WinVersionAPI.GetVersionInfo(serverName);

            if (version >= new Version(6, 1))
            {
                return new List<string>()
                {
                    Definitions.EventLog.SecurityLogName,
                    Definitions.EventLog.ApplicationLogName,
                    Definitions.EventLog.PrintServiceLogName,
                };
            }
            else
            {
                return new List<string>()
                {
                    Definitions.EventLog.SecurityLogName,
                    Definitions.EventLog.ApplicationLogName,
                    Definitions.EventLog.SystemLogName,
                };
            }
        }

        /// <summary>
        /// Rejects paths with invalid characters, bare file names with no directory, paths whose
        /// directory part is null such as a drive root like C:\, and paths whose drive does not
        /// exist on the server.
        /// </summary>
        void CheckPath(string path)
        {
            //ファイル名だけで構成されていたりする
            //--->どこに作られるか分からないのでNGにしよう
            PathValidator.ValidateFilePathChars(path);
            string dir = Path.GetDirectoryName(path);
            // A bare name such as Security.evtx yields an empty directory here.
            if ("" == dir)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7046, path);
            }
            if (null == dir)
            {
                //ここに来ることは基本的にないと思うけど
                throw new ALogUseCaseException(MessageID.DOM_E_7045, path, "Eventlog path");
            }

            ValidateDriveExistence(path);
        }

        public String GetMaxFreeDriveLocalPath()
        {
            // Ranks every reachable shared drive root by free bytes available, asking the server
            // for each one's disk space through its UNC path; after the descending sort the first
            // is the largest.
            var drivesandshares = this.GetSharedDrives();
            SharedResource maxLeftDrive = drivesandshares.OrderByDescending(sr => DriveSpaceAPI.GetDiskSpaceInfoInBytes(sr.UncPath).FreeBytesAvailable).FirstOrDefault();

            //共有ドライブがなかった場合は仕方がないのでC:\を突っ込むことにする
            if (maxLeftDrive != null)
            {
                // Returns the local root (e.g. D:\), not the UNC share path.
                return maxLeftDrive.LocalPath;
            }
            return @"C:\";
        }
        #endregion
        #region auditing

        //Auditor のメソッドにしてしまうと Server 名と、監査ログ取得先を分けることができなくなりそう。

        public DetailedFolderStatus GetFolderAudit(string folderPath)
        {
            FolderAuditConfiguration auditConfig = new FolderAuditConfiguration();
            // The server name is passed separately, so folderPath is read as a path local to that
            // server.
            DetailedFolderStatus retval = auditConfig.GetRemoteDetailedAudit(folderPath, serverName);

            //DetailedFolderStatus のコンストラクタの動作上、FullPath が設定できないため、ここで手動設定
            retval.FullPath = folderPath;
            return retval;
        }
        public bool FolderAuditExistence(string folderPath, TargetServerType serverType = TargetServerType.Logsvr)
        {
            FolderAuditConfiguration auditConfig = new FolderAuditConfiguration();
            // Checks ALogAuditExists for the folder on this server for the given server type,
            // Logsvr by default.
            return auditConfig.ALogAuditExists(folderPath, serverName, serverType);
        }
        public void SetFolderAudit(DetailedFolderStatus folderStatus)
        {
            FolderAuditConfiguration auditConfig = new FolderAuditConfiguration();
            // Uses folderStatus.FullPath, so a status from GetFolderAudit can be edited and passed
            // straight back.
            auditConfig.SetSimpleAudit(serverName, folderStatus.FullPath, folderStatus.AuditEntryList);
        }
        #endregion

        public bool ValidateAccountExistence(string accountName)
        {
            try
            {
                // Existence means the server can resolve the name to a SID; only a Win32Exception
                // counts as not found, and any other exception propagates.
                SidAPI.ConvertAccountNameToSid(serverName, accountName);
            }
            catch (Win32Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 対象サーバーに対する共有ドライブの情報を列挙します。
        /// 共有フォルダがルートドライブでなければ、含めません。
        /// </summary>
        /// <returns>共有ドライブ情報</returns>
        public IEnumerable<SharedResource> GetSharedDrives()
        {
            // Keeps only shares whose local path is a drive root and collapses shares of the same
            // root into one, so a D:\ shared twice is measured once.
            return GetAllSharedFolders().Where(sr => PathUtil.IsDriveRoot(sr.LocalPath))
                                        .Distinct(s => s.LocalPath);
        }
        /// <summary>
        /// 対象サーバーに対する共有フォルダの情報を列挙します。
        /// アクセスできない共有フォルダは返しません。
        /// </summary>
        /// <returns>共有ドライブ情報</returns>
        public IEnumerable<SharedResource> GetAllSharedFolders()
        {
            var logger = InternalLog.GetLogger();

            // The query is lazy: share enumeration, logging and the existence check run again
            // every time the result is enumerated.
            return SharedResourceInformation.EnumerateShareInfo2(serverName)
                .Where(s => ((uint)s.shi2_type & 0xff) == 0)
                .Select(s =>
                {
                    var uncpath = CollectorUtil.ConstructUncPath(s.shi2_netname, serverName);
                    // Strips a \\?\ prefix, e.g. \\?\D:\ becomes D:\, so IsDriveRoot sees a plain
                    // local path.
                    var localpath = s.shi2_path.NullCond(p => p.StartsWithCI(@"\\?\")) ? s.shi2_path.Substring(4) : s.shi2_path;
                    logger.Info(string.Format("{0} Share:[{1}]", serverName, s));
                    return new SharedResource()
                    {
                        UncPath = uncpath,
                        LocalPath = localpath,
                        Name = s.shi2_netname,
                    };
                })
                .Where(s => System.IO.Directory.Exists(s.UncPath));
        }

        /// <summary>
        /// An iterator method, so nothing runs, not even the length check, until the caller starts
        /// enumerating.
        /// </summary>
        public IEnumerable<SharedResource> GetSharedFolders(string folderPath)
        {
            var uncPath = CollectorUtil.ConstructUncPath(folderPath, serverName);

            // Rejects UNC paths of 248 characters or more before touching the file system.
            if (uncPath.Length >= 248)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7028);
            }
            if (!System.IO.Directory.Exists(uncPath))
            {
                // A missing or unreachable folder yields an empty sequence rather than an error.
                yield break;
            }

            var owner = new DirectoryInfo(uncPath).GetDirectories();
            // Each child keeps both forms: UncPath for access from this machine, and LocalPath
            // built from the caller's folderPath for use on the server.
            var selector = from di in owner select new SharedResource() { UncPath = di.FullName, LocalPath = Path.Combine(folderPath, di.Name), Name = di.Name };
            foreach (var aSharedResource in selector)
            {
                yield return aSharedResource;
            }

        }

        public bool DirectoryExists(string folderPath)
        {
            string remotepath = CollectorUtil.ConstructUncPath(folderPath, serverName);

            return System.IO.Directory.Exists(remotepath);
        }

        public void ValidateDirectoryExistence(string folderPath)
        {
            if (!this.DirectoryExists(folderPath))
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7046, folderPath);
            }
        }

        public void ValidateDriveExistence(string path)
        {
            // Expands special environment variables first, so a path that begins with one is
            // checked against the drive it expands to.
            string pathExpanded = CollectorUtil.ReplaceSpecialEnvironmentVariablesInPath(path);
            // Only the root matters; D:\Logs\Security.evtx is checked as D:\ through its UNC form.
            var driveRoot = Path.GetPathRoot(pathExpanded);
            string remotepath = CollectorUtil.ConstructUncPath(driveRoot, serverName);

            if (!System.IO.Directory.Exists(remotepath))
            {
                // The error reports the drive root, not the full path.
                throw new ALogUseCaseException(MessageID.DOM_E_7046, driveRoot);
            }
        }

        /// <summary>
        /// ディレクトリではなくて、ドライブルートが指定されたら例外
        /// </summary>
        /// <param name="path"></param>
        public void ValidateNotRootDirectory(string path, string pathType)
        {
            string pathExpanded = CollectorUtil.ReplaceSpecialEnvironmentVariablesInPath(path);
            string remotepath = CollectorUtil.ConstructUncPath(path, serverName);
            if (PathUtil.IsDriveRoot(remotepath))
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7045, pathExpanded, pathType);
            }
        }

        public void SendPing()
        {
            // TTL 128 with fragmentation allowed, a 32-byte zero-filled payload and a 5000 ms
            // timeout.
            PingOptions pingopt = new PingOptions(128, false);
            byte[] buffer = new byte[32];
            int timeout = 5000;

            Ping pin = new Ping();
            PingReply pret;

            try
            {
                // Errors from Send itself, such as a name that cannot be resolved, are wrapped
                // with the host name.
                pret = pin.Send(serverName, timeout, buffer, pingopt);
            }
            catch (Exception e)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7253, e, serverName, AppTextIDHelper.ToText(AppTextID._Cancel));
            }

            // A reply that arrives but is not Success, such as a timeout, is also an error, and
            // its status goes into the suggestion text.
            if (pret.Status != IPStatus.Success)
            {
                throw new ALogUseCaseException(MessageID.DOM_E_7253, serverName, AppTextIDHelper.ToText(AppTextID.ErrorWindow_Suggestion_CollectorHostDoesNotExist, pret.Status));
            }
        }

        /// <summary>
        /// Cancels only the IPC$ connection; the object stays usable and still needs disposing.
        /// </summary>
        public void Disconnect()
        {
            if (netconn != null)
            {
                netconn.Disconnect();
            }
        }

        /// <summary>
        /// String formatting of a RemoteServer therefore shows only the host name.
        /// </summary>
        public override string ToString()
        {
            return serverName;
        }
        #region IDisposable Members

        /// <summary>
        /// The finalizer only marks the object as disposed and never touches netconn.
        /// </summary>
        ~RemoteServer()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        bool disposed = false;
        /// <summary>
        /// The disposed flag makes repeated calls do nothing. netconn was created with disconnect
        /// left false, so disposing it does not cancel the IPC$ connection; only Disconnect does.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed) { return; }
            disposed = true;
            if (disposing)
            {
                if (netconn != null)
                {
                    netconn.Dispose();
                }
            }
        }

        #endregion
    }
}
