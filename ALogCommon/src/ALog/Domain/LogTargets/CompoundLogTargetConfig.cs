/*
 * Describes one log-collection agent target as a data contract: its schedule task, server
 * settings, agent version, connection status, manager server ID, shared folder and
 * working-database settings. ToDerived rebuilds the object as a derived config type, converting
 * Server to the matching derived server type and copying the shared fields. The As*Agent methods
 * mutate the instance in place and return it for chaining. CreateInstanceWithNewConnectionInfo and
 * EnumerateTargetsToAdd produce DeepCopy-based copies, the latter splitting a multi-host entry
 * into one target per host.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Data.SqlServer;
using static ALog.Domain.Common.Definitions;
using ALog.Domain.Common.Resources;
using ALog.Domain.SystemManagement.Models;
using ALog.Domain.TaskFoundation;
using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets
{
    [Serializable]
    [DataContract]
    public class CompoundLogTargetConfig
    {
        [DataMember]
        public ALogTaskConfig ScheduleTask { get; set; }

        [DataMember]
        public LogTargetConfig Server { get; set; }

        /// <summary>
        /// Agentのバージョン情報ログを設定します。
        /// 設定値が null の場合(インスタンスの初期化直後) には
        /// VersionStringは空文字を返却します。
        /// </summary>
        /// <value>Version</value>
        [IgnoreDataMember]
        public Version Version{get;set;}
        [DataMember]
        public string VersionString
        {
            // Version itself is excluded from the contract, so this getter-only string is what
            // carries it; the text comes from the ToDisplayFormat extension, not Version.ToString.
            get { return Version?.ToDisplayFormat() ?? ""; }
        }

        [DataMember]
        /// <summary>
        /// バージョン情報が空文字の場合にはnullを返します。
        /// </summary>
        /// <value>The is latest version.</value>
        public bool? IsLatestVersion => this.Version == null ? (bool?)null : Version == Define.AppVersion;


        [DataMember]
        public ConnectStatus ConnectStatus { get; set; }

        [DataMember]
        public string ManagerServerID{ set; get; }

        /// <summary>
        /// The base returns an empty string; derived configs can override it to supply their own
        /// display text.
        /// </summary>
        public virtual string OutKindDisplayString { get { return string.Empty; } }



        /// <summary>
        /// 共有フォルダの作成が必要かどうかを取得します。
        /// </summary>
        [IgnoreDataMember]
        public bool RequiresSharedFolder { get { return !string.IsNullOrEmpty(ShareFolderNameToCreate); } }

        /// <summary>
        /// 作成すべき共有フォルダ名を取得します。
        /// </summary>
        [DataMember(Name = "SharedFolderName")]
        public string ShareFolderNameToCreate { get; set; }

        /// <summary>
        /// 共有フォルダの物理パスを取得します。
        /// </summary>
        [IgnoreDataMember]
        public string ShareFolderPhysicalPath { get; set; }

        /// <summary>
        /// ALog ワーキングデータベースの作成が必要かどうかを取得します。
        /// </summary>

        [IgnoreDataMember]
        public bool RequiresSqlWorkDbConfig
        {
            // A null config means no work database is needed, and a present config counts only
            // when its own IsValidValue check passes.
            get { return SqlWorkDBConnectionConfig != null && SqlWorkDBConnectionConfig.IsValidValue(); }
        }


        /// <summary>
        /// ALog ワーキングデータベースの情報を取得します。
        /// </summary>
        [DataMember]
        public SqlConnectionConfig SqlWorkDBConnectionConfig { get; set; }


        /// <summary>
        /// Returns this instance unchanged when it already is CT. Otherwise it builds a new CT
        /// through its parameterless constructor and copies Server and six shared members.
        /// ShareFolderPhysicalPath, NeedDeleteAudit, UsedLogSizeAverageBase and
        /// MaximumLogSizeAsGByte are not copied and keep the new instance's defaults.
        /// </summary>
        public CT ToDerived<CT,T>()
            where CT : CompoundLogTargetConfig
            where T : LogTargetConfig
        {
            if (this is CT) return (CT)this;

            // Activator needs CT to have a public parameterless constructor, or this throws.
            var ctconfig = (CT)Activator.CreateInstance(typeof(CT));

            if(Server is T)
            {
                ctconfig.Server = (LogTargetConfig)(T)Server;
            }
            else
            {
                // serverのインスタンスは基底クラスLogTargetConfigなので所定の派生クラスに変換してから格納。
                // ソースデータ（この場合は「this.Server」）はnullであってはならません。
                // ソースデータはCompoundLogTargetConfigの派生データを格納すべきです。
                ctconfig.Server = (LogTargetConfig)this.Server.ToDerivedObject<T>();
            }
            ctconfig.ScheduleTask = ScheduleTask;
            ctconfig.Version = Version;
            ctconfig.ManagerServerID = ManagerServerID;
            ctconfig.ConnectStatus = ConnectStatus;
            ctconfig.ShareFolderNameToCreate = ShareFolderNameToCreate;
            ctconfig.SqlWorkDBConnectionConfig = SqlWorkDBConnectionConfig;

            return ctconfig;
        }

        public void SetExtraAgentParameter(ManagerServerTransferConfig transferConf)
        {
            // Server must already be set, because the transfer config is added to its
            // RawLogDestination.
            Server.RawLogDestination.Add(transferConf);
        }

        public CompoundLogTargetConfig AsOnlineAgent()
        {
            // Online keeps the current Version, unlike the offline, unknown and unmanaged
            // variants, which clear it.
            ConnectStatus = ConnectStatus.Online;

            //AgentはどのManagerServerへ接続状態であっても、設定情報から
            //IDを参照します。そのためAgent側のIDは不定です。接続しているManagerServerの情報
            //ではないことに注意してください。

            ManagerServerID = ManagerServer.DefaultId;
            return this;
        }

        /// <summary>
        /// バージョン情報も破棄します
        /// </summary>
        /// <returns>The offline agent.</returns>
        public CompoundLogTargetConfig AsOfflineAgent()
        {
            ConnectStatus = ConnectStatus.Offline;

            //AgentはどのManagerServerへ接続状態であっても、設定情報から
            //IDを参照します。そのためAgent側のIDは不定です。接続しているManagerServerの情報
            //ではないことに注意してください。

            ManagerServerID = ManagerServer.DefaultId;

            // With Version cleared, VersionString becomes empty and IsLatestVersion becomes null.
            Version = null;
            return this;
        }
        public CompoundLogTargetConfig AsUnknownAgent()
        {
            ConnectStatus = ConnectStatus.Unknown;

            //AgentはどのManagerServerへ接続状態であっても、設定情報から
            //IDを参照します。そのためAgent側のIDは不定です。接続しているManagerServerの情報
            //ではないことに注意してください。

            ManagerServerID = ManagerServer.DefaultId;

            Version = null;
            return this;
        }

        /// <summary>
        /// 管理台数にカウントされないAgentであることを示します。
        /// </summary>
        /// <returns>The unmanaged agent.</returns>
        public CompoundLogTargetConfig AsUnmanagedAgent()
        {

            // The status is Online, yet Version is cleared below, so an unmanaged agent reports
            // Online with an empty VersionString and a null IsLatestVersion.
            ConnectStatus = ConnectStatus.Online;

            //AgentはどのManagerServerへ接続状態であっても、設定情報から
            //IDを参照します。そのためAgent側のIDは不定です。接続しているManagerServerの情報
            //ではないことに注意してください。

            ManagerServerID = ManagerServer.DefaultId;
            Version = null;
            return this;
        }

        /// <summary>
        /// このインスタンスのディープコピーを作成し、
        /// 指定した設定を置換して返却します
        /// </summary>
        /// <returns>新しく生成されたインスタンス、一部の設定はこのインスタンスのそれと異なります</returns>
        /// <param name="connectName">Connect name.</param>
        /// <param name="aaccount">Aaccount.</param>
        public CompoundLogTargetConfig CreateInstanceWithNewConnectionInfo(string connectName,  ALogAccount aaccount)
        {
            // Both replacements are applied to the object DeepCopy returns rather than to this
            // instance, so Server must be non-null in the copy.
            var copiedTarget = this.DeepCopy<CompoundLogTargetConfig>();           
            copiedTarget.Server.ConnectName = connectName;
            copiedTarget.Server.ExecAccount = aaccount;
            
            return copiedTarget;
        }

        /// <summary>
        /// With a null collection or with zero or one host name, this yields the instance itself,
        /// uncopied. Otherwise it yields one copy per name; for example, names A, B and C give
        /// three copies, each filled with a single name and given a fresh GUID as ScheduleTask.ID.
        /// Copies are made as the caller enumerates, so enumerating twice creates new copies with
        /// new GUIDs.
        /// </summary>
        public IEnumerable<CompoundLogTargetConfig> EnumerateTargetsToAdd()
        {
            //リモートホスト名のコレクションが空または、1つだけの状態はこのメソッドの呼び出しには相応しくない。
            //最低**2ホスト名が登録されている状況**を期待している
            if (Server.NameCollection == null || Server.NameCollection.Count <= 1 )
            {
                yield return this;
                yield break;
            }

            foreach (var name in Server.NameCollection)
            {
                var copiedTarget = this.DeepCopy<CompoundLogTargetConfig>();
                // Every name slot of the copy is filled with this one host, so the copy targets
                // only that host.
                copiedTarget.Server.FillAllNames(name);
                //同一管理番号でスケジュールを登録するとエラーになるため、
                //入力されたターゲットの台数分 管理番号を作成しなおす
                copiedTarget.ScheduleTask.ID = System.Guid.NewGuid().ToString();

                yield return copiedTarget;
            }

        }

        public override string ToString()
        {

            // A null Server prints as <null>; the other members are formatted through their own
            // ToString.
            return $"{Server?.ToString() ?? "<null>"}, " +
                $"ConnectStatus={ConnectStatus}, ScheduleTask={ScheduleTask}," +
                $" RequiresSharedFolder={RequiresSharedFolder}, SharedFolderNameToCreate={ShareFolderNameToCreate}, " +
                $"RequiresSqlWorkDbConfig={RequiresSqlWorkDbConfig}, SqlWorkDBConnectionConfig={SqlWorkDBConnectionConfig}";
        }

        public List<OptionSchemaAttribute> GetConfigurationSchema()
        {
            // The runtime type is used, so a derived instance reports its derived type's option
            // schema.
            var converter = new OptionSchemaToObjectMap(this.GetType());
            return converter.ToSchemaList();
        }

        /// <summary>
        /// ログの移行後に古いログを削除する。
        /// </summary>
        [IgnoreDataMember]
        public bool NeedDeleteAudit { get; set; }
        // 直近3日間のログ容量の平均値
        [IgnoreDataMember]
        public long UsedLogSizeAverageBase { get; set; }
        [IgnoreDataMember]
        public long MaximumLogSizeAsGByte { get; set; }

        /// <summary>
        /// Converts gigabytes to bytes with 1024 cubed in long arithmetic; for example, 5 gives
        /// 5,368,709,120. Inputs above roughly 8.59 billion GB exceed long and wrap in an unchecked
        /// context.
        /// </summary>
        [IgnoreDataMember]
        public long MaximumLogSizeAsByte { get { return MaximumLogSizeAsGByte * 1024 * 1024 * 1024; } }
    }
}
