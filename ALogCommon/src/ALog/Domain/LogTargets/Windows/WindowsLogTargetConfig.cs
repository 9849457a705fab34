/*
 * Holds per-server settings for Windows event-log collection and turns them into per-log
 * collection settings. Two static tables map each output kind to provider values (provider plus
 * event IDs, given individually, as a range, or as all) for the V1 and V2 translation engines.
 * EnumerateEventLogCollectSettings takes the logs the selected kinds need, keeps only those the
 * target OS version allows, adds user-defined sources, and builds each log's provider values from
 * the table of the effective engine chosen by GetEngineType.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Common.Collector;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets.Windows {

    /// <summary>
    /// Windowsを対象とするログ収集の、対象サーバ固有の設定。
    /// </summary>
    [Serializable]
    [DataContract]
    public class WindowsLogTargetConfig : LogTargetConfig {

        /// <summary>
        /// Keyed by single output kinds; MakeProviderValueList merges every entry whose key is set
        /// in the requested kinds.
        /// </summary>
        internal static readonly Dictionary<EventLogOutKinds, EventLogProviderValue[]> providerValueDictionaryForV1Engine;
        internal static readonly Dictionary<EventLogOutKinds, EventLogProviderValue[]> providerValueDictionaryForV2Engine;

        static WindowsLogTargetConfig() {
            // Monitoring is the only kind with two provider values, a Range-typed pair plus
            // individual IDs. Authentication repeats the LogonLogoff IDs 4624 and 4634, and
            // MakeProviderValueList does not remove such duplicates.
            providerValueDictionaryForV1Engine = new Dictionary<EventLogOutKinds, EventLogProviderValue[]>() {
                { EventLogOutKinds.Security, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4656, 4659, 4660, 4663 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.AccountLockout, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4656, 4659, 4663 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.Authentication, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4624, 4634, 4768, 4771, 4776 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.RemoteConnection, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4688, 4689 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.LogonLogoff, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4624, 4634 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.Monitoring, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4704, 4781 }, EventIDRangeType.Range),
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 5136, 5137, 5138, 5139, 5141 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.DeviceConnection, new[] {
                    new EventLogProviderValue(EventLogProviderKind.DriverFrameworks, new List<int>() { 10 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.Printing, new[] {
                    new EventLogProviderValue(EventLogProviderKind.PrintService, new List<int>() { 307 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.InstallationAndUninstallation, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Application, new List<int>() { 8, 16 }, EventIDRangeType.Individual) } },
            };

            // Compared with V1, the security and account-lockout entries add 4658,
            // installation/uninstallation has no entry, and three kinds map to user-defined
            // providers with an empty ID list and the All range type.
            providerValueDictionaryForV2Engine = new Dictionary<EventLogOutKinds, EventLogProviderValue[]>() {
                { EventLogOutKinds.Security, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4656, 4658, 4659, 4660, 4663 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.AccountLockout, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4656, 4658, 4659, 4663 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.Authentication, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4624, 4634, 4768, 4771, 4776 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.RemoteConnection, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4688, 4689 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.LogonLogoff, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4624, 4634 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.Monitoring, new[] {
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 4704, 4781 }, EventIDRangeType.Range),
                    new EventLogProviderValue(EventLogProviderKind.Security, new List<int>() { 5136, 5137, 5138, 5139, 5141 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.DeviceConnection, new[] {
                    new EventLogProviderValue(EventLogProviderKind.DriverFrameworks, new List<int>() { 10 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.Printing, new[] {
                    new EventLogProviderValue(EventLogProviderKind.PrintService, new List<int>() { 307 }, EventIDRangeType.Individual) } },
                { EventLogOutKinds.SpecifyUsers, new[] {
                    new EventLogProviderValue(EventLogProviderKind.UserDefined, new List<int>(), EventIDRangeType.All) } },
                { EventLogOutKinds.StatisticalInformation, new[] {
                    new EventLogProviderValue(EventLogProviderKind.UserDefined, new List<int>(), EventIDRangeType.All) } },
                { EventLogOutKinds.EscalatePrivilege, new[] {
                    new EventLogProviderValue(EventLogProviderKind.UserDefined, new List<int>(), EventIDRangeType.All) } },
            };
        }

        /// <summary>
        /// The parameterless constructor leaves EngineType Undefined, so the engine is later
        /// derived from LimitedEIDCollectionEnabled; only the constructor called with true pins V2.
        /// </summary>
        public WindowsLogTargetConfig()
            : this(false) {
        }

        public WindowsLogTargetConfig(bool onInitialize) {

            this.ServerType = TargetServerType.Windows;
            this.OutKinds = EventLogOutKinds.Security;

            // Automatic audit policy adjustment starts out enabled.
            this.AdjustsAuditPolicyToOutKinds = true; // 初期化時はチェック状態。

            this.ArchivedRawLogRetentionPeriod = new ProcessTimeSpan() {
                SpanType = ProcessTimeSpan.TimeSpanType.ProcessImmediately,
                Multiplier = 7,
            };

            this.RawLogRemoteBackupEnabled = false;
            this.RawLogRemoteBackupFolderPath = string.Empty;
            this.RawLogRemoteBackupRetentionPeriod = new ProcessTimeSpan() {
                SpanType = ProcessTimeSpan.TimeSpanType.ProcessDaily,
                Multiplier = 7,
            };

            this.EventLogNamesForForcedCollection = new List<string>();
            this.TranslationTraceEnabled = false;

            this.CollectorConfig = new WindowsLogTargetCollectorConfig();
            this.MaxFormatErrorCount = 10;
            this.IgnoreScriptLogonLogoffFormatError = false;
            this.StatisticalCollectMode = false;
            // onInitialize decides whether the engine is fixed at V2 now or resolved later by
            // GetEngineType.
            this.EngineType = onInitialize ? WindowsTranslationEngineType.V2 : WindowsTranslationEngineType.Undefined; 
            this.UserDefinedOperationSpecs = new List<UserDefinedOperationSpec>();
        }

        /// <summary>
        /// 収集するログの種類。
        /// </summary>
        [DataMember(Name = "UsesLogType")]
        public EventLogOutKinds OutKinds { get; set; }

        /// <summary>
        /// 高度なライセンス登録が必要ならtrue
        /// </summary>
        [XmlIgnore]
        public bool RequiresAdvancedLicense {
            get {
                // True when any of these eight kinds is set; Security, Authentication,
                // LogonLogoff, DeviceConnection and Printing alone do not require it.
                return OutKinds.HasFlag(EventLogOutKinds.Monitoring) ||
                    OutKinds.HasFlag(EventLogOutKinds.RemoteConnection) ||
                    OutKinds.HasFlag(EventLogOutKinds.DevelopmentFramework) ||
                    OutKinds.HasFlag(EventLogOutKinds.InstallationAndUninstallation) ||
                    OutKinds.HasFlag(EventLogOutKinds.AccountLockout) ||
                    OutKinds.HasFlag(EventLogOutKinds.SpecifyUsers) ||
                    OutKinds.HasFlag(EventLogOutKinds.EscalatePrivilege) ||
                    OutKinds.HasFlag(EventLogOutKinds.StatisticalInformation);
            }
        }

        /// <summary>
        /// OutKindsで指定された条件に合わせて事前にグループポリシーを自動設定する機能を使うかどうか。
        /// </summary>
        [DataMember(Name = "IsSettingPolicyAuto")]
        public bool AdjustsAuditPolicyToOutKinds { get; set; }

        /// <summary>
        /// ALog Raw Log Server上でのRawLogの保管ポリシー
        /// </summary>
        [DataMember(Name = "ArchivedRawLogRetentionPeriod")]
        public ProcessTimeSpan ArchivedRawLogRetentionPeriod { get; set; }

        /// <summary>
        /// リモートにあるフォルダにRaw logのバックアップをする時にtrue
        /// </summary>
        [DataMember]
        public bool RawLogRemoteBackupEnabled { get; set; }
        /// <summary>
        /// Raw logのバックアップ先にする論理パス
        /// </summary>
        [DataMember]
        public string RawLogRemoteBackupFolderPath { get; set; }
        /// <summary>
        /// リモートにあるフォルダに置いたバックアップを削除するタイミング
        /// </summary>
        [DataMember]
        public ProcessTimeSpan RawLogRemoteBackupRetentionPeriod { get; set; }

        /// <summary>
        /// イベントログの文字列指定による収集対象リスト。
        /// </summary>
        [DataMember]
        public List<string> EventLogNamesForForcedCollection { get; set; }

        /// <summary>
        /// 収集・変換の経過ログ(トレース)を取得できるか否か
        /// </summary>
        [DataMember]
        public bool TranslationTraceEnabled { get; set; }

        /// <summary>
        /// 収集の詳細設定
        /// </summary>
        [DataMember]
        public WindowsLogTargetCollectorConfig CollectorConfig { get; set; }

        /// <summary>
        /// 変換エラー回数の最大値。
        /// </summary>
        [DataMember]
        public int MaxFormatErrorCount { get; set; }

        /// <summary>
        /// ログオングオフスクリプトログ収集で発生したフォーマットエラーを無視するかどうか。
        /// </summary>
        [DataMember]
        public bool IgnoreScriptLogonLogoffFormatError { get; set; }

        /// <summary>
        /// 統計情報収集モード。
        /// </summary>
        [DataMember]
        public bool StatisticalCollectMode { get; set; }

        /// <summary>
        /// Windowsログ変換エンジンの種類。Undefinedの場合は収集設定から決まる。
        /// </summary>
        [DataMember]
        public WindowsTranslationEngineType EngineType { get; set; }

        /// <summary>
        /// 任意定義の変換ルール
        /// </summary>
        [DataMember]
        public List<UserDefinedOperationSpec> UserDefinedOperationSpecs { get; set; }

        public override IEnumerable<string> EnumerateTargetRawLogTypes() {
            // Concat keeps duplicates between kind-derived and forced names;
            // EnumerateEventLogNamesToCollect later removes them through Intersect.
            return this.OutKinds.EnumerateSourceRawLogTypes().Concat(this.EventLogNamesForForcedCollection);
        }

        public IEnumerable<string> EnumerateEventLogNamesToConfigure() {

            Version osVer;
            // A local agentless server and agent collection both use this machine's OS version;
            // only remote agentless collection queries the version of ConnectName.
            if (IsLocalAgentlessServer()) {
                osVer = Environment.OSVersion.Version;
            } else {
                osVer = (this.CollectionType == CollectionType.Agentless) ? 
                    WinVersionAPI.GetVersionInfo(ConnectName) :
                    Environment.OSVersion.Version;
            }

            
            // From version 6.1 the configurable logs are Security, Application and PrintService;
            // older systems get System instead of PrintService.
            if (osVer >= new Version(6, 1)) {
                yield return Definitions.EventLog.SecurityLogName;
                yield return Definitions.EventLog.ApplicationLogName;
                yield return Definitions.EventLog.PrintServiceLogName;
            } else {
                yield return Definitions.EventLog.SecurityLogName;
                yield return Definitions.EventLog.ApplicationLogName;
                yield return Definitions.EventLog.SystemLogName;
            }
        }

        public IEnumerable<string> EnumerateEventLogNamesToCollect() {
            // 設定(チェック値)の組み合わせとターゲット実装の扱い上の制限のAND条件でとれるログを定義する
            return this.EnumerateTargetRawLogTypes().Intersect(EnumerateEventLogNamesToConfigure()).Union(
                this.OutKinds.EnumurateSourceRawLogTypesForUserDefined()
                );
        }

        public IEnumerable<EventLogCollectSetting> EnumerateEventLogCollectSettings() {

            foreach (string eventLogName in EnumerateEventLogNamesToCollect()) {

                // With limited event-ID collection, each log gets only the kinds relevant to it.
                // Otherwise None is passed, and HasFlag on None matches no nonzero key, so the
                // provider list is empty.
                EventLogOutKinds outKindsToCollect = this.CollectorConfig.LimitedEIDCollectionEnabled ?
                    this.OutKinds.GetMinimalWindowsOutKind(eventLogName) : EventLogOutKinds.None;

                var usingExporter = this.CollectorConfig.GetEventLogExpoter();

                yield return new EventLogCollectSetting(eventLogName, MakeProviderValueList(outKindsToCollect), usingExporter);
            }
        }

        public WindowsTranslationEngineType GetEngineType() {
            // Undefined resolves to V1 when limited event-ID collection is on and to V2 otherwise;
            // any explicit engine value is returned unchanged.
            if (this.EngineType == WindowsTranslationEngineType.Undefined) {
                return this.CollectorConfig.LimitedEIDCollectionEnabled ?
                    WindowsTranslationEngineType.V1 :
                    WindowsTranslationEngineType.V2;
            } else {
                return this.EngineType;
            }
        }

        private List<EventLogProviderValue> MakeProviderValueList(EventLogOutKinds kinds) {
            var concated = new List<EventLogProviderValue>();

            Dictionary<EventLogOutKinds, EventLogProviderValue[]> dict;
            switch (GetEngineType()) {
            // Any engine value other than V1 uses the V2 table.
            case WindowsTranslationEngineType.V1:
                dict = providerValueDictionaryForV1Engine;
                break;
            case WindowsTranslationEngineType.V2:
            default:
                dict = providerValueDictionaryForV2Engine;
                break;
            }

            // An entry contributes when all bits of its key are set in kinds, and its values are
            // appended in dictionary order. For example, Security|Printing under V2 gives the five
            // security IDs, then print-service ID 307.
            var arrays = from item in dict where kinds.HasFlag(item.Key) select item.Value;
            foreach (var pvs in arrays) {
                concated.AddRange(pvs);
            }

            return concated;
        }
    }
}
