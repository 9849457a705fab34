namespace ALog.Domain.Common.Resources {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder
    // (ResGen または Visual Studio のようなツールを使用) を介して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AppTextResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppTextResource() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ALog.Domain.Common.Resources.AppTextResource", typeof(AppTextResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string _NET_Framework4_6以上がインストールされていることを確認できません {
            get {
                return ResourceManager.GetString("_NET_Framework4_6以上がインストールされていることを確認できません", resourceCulture);
            }
        }
        
        public static string AccessLogSearchResult {
            get {
                return ResourceManager.GetString("AccessLogSearchResult", resourceCulture);
            }
        }
        
        public static string AddAuditSettings {
            get {
                return ResourceManager.GetString("AddAuditSettings", resourceCulture);
            }
        }
        
        public static string AddTargetServer {
            get {
                return ResourceManager.GetString("AddTargetServer", resourceCulture);
            }
        }
        
        public static string AdInfoCollector {
            get {
                return ResourceManager.GetString("AdInfoCollector", resourceCulture);
            }
        }
        
        public static string Administrator {
            get {
                return ResourceManager.GetString("Administrator", resourceCulture);
            }
        }
        
        public static string ADサーバサブカテゴリ {
            get {
                return ResourceManager.GetString("ADサーバサブカテゴリ", resourceCulture);
            }
        }
        
        public static string AgentlessLogCollection {
            get {
                return ResourceManager.GetString("AgentlessLogCollection", resourceCulture);
            }
        }
        
        public static string AgentLogCollection {
            get {
                return ResourceManager.GetString("AgentLogCollection", resourceCulture);
            }
        }
        
        public static string AlertTaskStatus {
            get {
                return ResourceManager.GetString("AlertTaskStatus", resourceCulture);
            }
        }
        
        public static string All {
            get {
                return ResourceManager.GetString("All", resourceCulture);
            }
        }
        
        public static string AllAuthority {
            get {
                return ResourceManager.GetString("AllAuthority", resourceCulture);
            }
        }
        
        public static string AllFileAccessTemplateDescription {
            get {
                return ResourceManager.GetString("AllFileAccessTemplateDescription", resourceCulture);
            }
        }
        
        public static string AllFileAccessTemplateName {
            get {
                return ResourceManager.GetString("AllFileAccessTemplateName", resourceCulture);
            }
        }
        
        public static string AllFileRankingReportDaily {
            get {
                return ResourceManager.GetString("AllFileRankingReportDaily", resourceCulture);
            }
        }
        
        public static string AllFileRankingReportDayOfWeekBy {
            get {
                return ResourceManager.GetString("AllFileRankingReportDayOfWeekBy", resourceCulture);
            }
        }
        
        public static string AllFileRankingReportHourly {
            get {
                return ResourceManager.GetString("AllFileRankingReportHourly", resourceCulture);
            }
        }
        
        public static string ALogField0 {
            get {
                return ResourceManager.GetString("ALogField0", resourceCulture);
            }
        }
        
        public static string ALogField1 {
            get {
                return ResourceManager.GetString("ALogField1", resourceCulture);
            }
        }
        
        public static string ALogField2 {
            get {
                return ResourceManager.GetString("ALogField2", resourceCulture);
            }
        }
        
        public static string ALogField3 {
            get {
                return ResourceManager.GetString("ALogField3", resourceCulture);
            }
        }
        
        public static string ALogField4 {
            get {
                return ResourceManager.GetString("ALogField4", resourceCulture);
            }
        }
        
        public static string ALogField5 {
            get {
                return ResourceManager.GetString("ALogField5", resourceCulture);
            }
        }
        
        public static string ALogField6 {
            get {
                return ResourceManager.GetString("ALogField6", resourceCulture);
            }
        }
        
        public static string ALogSyslogReceiverTmpl {
            get {
                return ResourceManager.GetString("ALogSyslogReceiverTmpl", resourceCulture);
            }
        }
        
        public static string ALogSyslogReceiverTmpl_csv {
            get {
                return ResourceManager.GetString("ALogSyslogReceiverTmpl_csv", resourceCulture);
            }
        }
        
        public static string ALogSyslogReceiverTmpl_csv_desc {
            get {
                return ResourceManager.GetString("ALogSyslogReceiverTmpl_csv_desc", resourceCulture);
            }
        }
        
        public static string ALogSyslogReceiverTmpl_desc {
            get {
                return ResourceManager.GetString("ALogSyslogReceiverTmpl_desc", resourceCulture);
            }
        }
        
        public static string AnyMappingErrorMessagePrompt {
            get {
                return ResourceManager.GetString("AnyMappingErrorMessagePrompt", resourceCulture);
            }
        }
        
        public static string AnythingRankingTemplateDescription {
            get {
                return ResourceManager.GetString("AnythingRankingTemplateDescription", resourceCulture);
            }
        }
        
        public static string AnythingRankingTemplateName {
            get {
                return ResourceManager.GetString("AnythingRankingTemplateName", resourceCulture);
            }
        }
        
        public static string BasicAuditPackages {
            get {
                return ResourceManager.GetString("BasicAuditPackages", resourceCulture);
            }
        }
        
        public static string BracketedFri {
            get {
                return ResourceManager.GetString("BracketedFri", resourceCulture);
            }
        }
        
        public static string BracketedMon {
            get {
                return ResourceManager.GetString("BracketedMon", resourceCulture);
            }
        }
        
        public static string BracketedSat {
            get {
                return ResourceManager.GetString("BracketedSat", resourceCulture);
            }
        }
        
        public static string BracketedSun {
            get {
                return ResourceManager.GetString("BracketedSun", resourceCulture);
            }
        }
        
        public static string BracketedThu {
            get {
                return ResourceManager.GetString("BracketedThu", resourceCulture);
            }
        }
        
        public static string BracketedTue {
            get {
                return ResourceManager.GetString("BracketedTue", resourceCulture);
            }
        }
        
        public static string BracketedWed {
            get {
                return ResourceManager.GetString("BracketedWed", resourceCulture);
            }
        }
        
        public static string CircleChartSummaryTitle {
            get {
                return ResourceManager.GetString("CircleChartSummaryTitle", resourceCulture);
            }
        }
        
        public static string CollectorStatusCollectingRawlog {
            get {
                return ResourceManager.GetString("CollectorStatusCollectingRawlog", resourceCulture);
            }
        }
        
        public static string CollectorStatusCompressingRawlog {
            get {
                return ResourceManager.GetString("CollectorStatusCompressingRawlog", resourceCulture);
            }
        }
        
        public static string CollectorStatusCompressingRawlogDetail {
            get {
                return ResourceManager.GetString("CollectorStatusCompressingRawlogDetail", resourceCulture);
            }
        }
        
        public static string CollectorStatusProcessingRemoteBackup {
            get {
                return ResourceManager.GetString("CollectorStatusProcessingRemoteBackup", resourceCulture);
            }
        }
        
        public static string CollectorStatusTransferringRawlog {
            get {
                return ResourceManager.GetString("CollectorStatusTransferringRawlog", resourceCulture);
            }
        }
        
        public static string CommandExecuteError {
            get {
                return ResourceManager.GetString("CommandExecuteError", resourceCulture);
            }
        }
        
        public static string ConfirmSystemLogsDetail {
            get {
                return ResourceManager.GetString("ConfirmSystemLogsDetail", resourceCulture);
            }
        }
        
        public static string ConverterStatusCreatingAccesslogBackup {
            get {
                return ResourceManager.GetString("ConverterStatusCreatingAccesslogBackup", resourceCulture);
            }
        }
        
        public static string ConverterStatusCreatingEventLog {
            get {
                return ResourceManager.GetString("ConverterStatusCreatingEventLog", resourceCulture);
            }
        }
        
        public static string ConverterStatusDeletingAccesslogBackup {
            get {
                return ResourceManager.GetString("ConverterStatusDeletingAccesslogBackup", resourceCulture);
            }
        }
        
        public static string ConverterStatusDeletingRawlogBackup {
            get {
                return ResourceManager.GetString("ConverterStatusDeletingRawlogBackup", resourceCulture);
            }
        }
        
        public static string ConverterStatusDistributeEventLog {
            get {
                return ResourceManager.GetString("ConverterStatusDistributeEventLog", resourceCulture);
            }
        }
        
        public static string ConverterStatusImportingAccesslog {
            get {
                return ResourceManager.GetString("ConverterStatusImportingAccesslog", resourceCulture);
            }
        }
        
        public static string ConverterStatusPreparingEventLog {
            get {
                return ResourceManager.GetString("ConverterStatusPreparingEventLog", resourceCulture);
            }
        }
        
        public static string ConverterStatusTranslatingRawlog {
            get {
                return ResourceManager.GetString("ConverterStatusTranslatingRawlog", resourceCulture);
            }
        }
        
        public static string CouldNotInputLocalUser {
            get {
                return ResourceManager.GetString("CouldNotInputLocalUser", resourceCulture);
            }
        }
        
        public static string CreateSharedFolder {
            get {
                return ResourceManager.GetString("CreateSharedFolder", resourceCulture);
            }
        }
        
        public static string Dates {
            get {
                return ResourceManager.GetString("Dates", resourceCulture);
            }
        }
        
        public static string DayofWeek {
            get {
                return ResourceManager.GetString("DayofWeek", resourceCulture);
            }
        }
        
        public static string Days {
            get {
                return ResourceManager.GetString("Days", resourceCulture);
            }
        }
        
        public static string DBCreateError {
            get {
                return ResourceManager.GetString("DBCreateError", resourceCulture);
            }
        }
        
        public static string DBImport {
            get {
                return ResourceManager.GetString("DBImport", resourceCulture);
            }
        }
        
        public static string DBImportStatus {
            get {
                return ResourceManager.GetString("DBImportStatus", resourceCulture);
            }
        }
        
        public static string DBServerPostgreSQLSymfoware {
            get {
                return ResourceManager.GetString("DBServerPostgreSQLSymfoware", resourceCulture);
            }
        }
        
        public static string DBServerPostgreSQLSymfoware_desc {
            get {
                return ResourceManager.GetString("DBServerPostgreSQLSymfoware_desc", resourceCulture);
            }
        }
        
        public static string DBサブカテゴリ {
            get {
                return ResourceManager.GetString("DBサブカテゴリ", resourceCulture);
            }
        }
        
        public static string DefaultAccesslogBackup {
            get {
                return ResourceManager.GetString("DefaultAccesslogBackup", resourceCulture);
            }
        }
        
        public static string DefaultEventlogBackup {
            get {
                return ResourceManager.GetString("DefaultEventlogBackup", resourceCulture);
            }
        }
        
        public static string DefaultSolutionMessage {
            get {
                return ResourceManager.GetString("DefaultSolutionMessage", resourceCulture);
            }
        }
        
        public static string DeleteAgent {
            get {
                return ResourceManager.GetString("DeleteAgent", resourceCulture);
            }
        }
        
        public static string DeleteAgentAuditSettings {
            get {
                return ResourceManager.GetString("DeleteAgentAuditSettings", resourceCulture);
            }
        }
        
        public static string DeleteAgentSettings {
            get {
                return ResourceManager.GetString("DeleteAgentSettings", resourceCulture);
            }
        }
        
        public static string DeleteAuditSettings {
            get {
                return ResourceManager.GetString("DeleteAuditSettings", resourceCulture);
            }
        }
        
        public static string DeleteLogCollectionTask {
            get {
                return ResourceManager.GetString("DeleteLogCollectionTask", resourceCulture);
            }
        }
        
        public static string DeleteTargetServer {
            get {
                return ResourceManager.GetString("DeleteTargetServer", resourceCulture);
            }
        }
        
        public static string DetailGroupSettingHelp {
            get {
                return ResourceManager.GetString("DetailGroupSettingHelp", resourceCulture);
            }
        }
        
        public static string DetailItemAliasHelpActivating {
            get {
                return ResourceManager.GetString("DetailItemAliasHelpActivating", resourceCulture);
            }
        }
        
        public static string DetailItemAliasHelpDatetimeType {
            get {
                return ResourceManager.GetString("DetailItemAliasHelpDatetimeType", resourceCulture);
            }
        }
        
        public static string DetailItemAliasHelpNumberType {
            get {
                return ResourceManager.GetString("DetailItemAliasHelpNumberType", resourceCulture);
            }
        }
        
        public static string DetailItemAliasHelpTimeType {
            get {
                return ResourceManager.GetString("DetailItemAliasHelpTimeType", resourceCulture);
            }
        }
        
        public static string DetailItemAliasSettingHelp {
            get {
                return ResourceManager.GetString("DetailItemAliasSettingHelp", resourceCulture);
            }
        }
        
        public static string DetectSuspectionRansomwareTemplateDescription {
            get {
                return ResourceManager.GetString("DetectSuspectionRansomwareTemplateDescription", resourceCulture);
            }
        }
        
        public static string DetectSuspectionRansomwareTemplateName {
            get {
                return ResourceManager.GetString("DetectSuspectionRansomwareTemplateName", resourceCulture);
            }
        }
        
        public static string DHCPv4ServerWindows {
            get {
                return ResourceManager.GetString("DHCPv4ServerWindows", resourceCulture);
            }
        }
        
        public static string DHCPv4ServerWindows_desc {
            get {
                return ResourceManager.GetString("DHCPv4ServerWindows_desc", resourceCulture);
            }
        }
        
        public static string DiskSpace {
            get {
                return ResourceManager.GetString("DiskSpace", resourceCulture);
            }
        }
        
        public static string DoubleRegistPatternTable {
            get {
                return ResourceManager.GetString("DoubleRegistPatternTable", resourceCulture);
            }
        }
        
        public static string DSV {
            get {
                return ResourceManager.GetString("DSV", resourceCulture);
            }
        }
        
        public static string EventLogApplication {
            get {
                return ResourceManager.GetString("EventLogApplication", resourceCulture);
            }
        }
        
        public static string EventLogApplication_desc {
            get {
                return ResourceManager.GetString("EventLogApplication_desc", resourceCulture);
            }
        }
        
        public static string EventLogSecurity {
            get {
                return ResourceManager.GetString("EventLogSecurity", resourceCulture);
            }
        }
        
        public static string EventLogSecurity_desc {
            get {
                return ResourceManager.GetString("EventLogSecurity_desc", resourceCulture);
            }
        }
        
        public static string EventLogSystem {
            get {
                return ResourceManager.GetString("EventLogSystem", resourceCulture);
            }
        }
        
        public static string EventLogSystem_desc {
            get {
                return ResourceManager.GetString("EventLogSystem_desc", resourceCulture);
            }
        }
        
        public static string FileRankingTemplateDescription {
            get {
                return ResourceManager.GetString("FileRankingTemplateDescription", resourceCulture);
            }
        }
        
        public static string FileRankingTemplateName {
            get {
                return ResourceManager.GetString("FileRankingTemplateName", resourceCulture);
            }
        }
        
        public static string FileReadTemplateDescription {
            get {
                return ResourceManager.GetString("FileReadTemplateDescription", resourceCulture);
            }
        }
        
        public static string FileReadTemplateName {
            get {
                return ResourceManager.GetString("FileReadTemplateName", resourceCulture);
            }
        }
        
        public static string ForceDeleteTargetServer {
            get {
                return ResourceManager.GetString("ForceDeleteTargetServer", resourceCulture);
            }
        }
        
        public static string FreqScore {
            get {
                return ResourceManager.GetString("FreqScore", resourceCulture);
            }
        }
        
        public static string Fri {
            get {
                return ResourceManager.GetString("Fri", resourceCulture);
            }
        }
        
        public static string GetImportResultError {
            get {
                return ResourceManager.GetString("GetImportResultError", resourceCulture);
            }
        }
        
        public static string HasControlCharMessage {
            get {
                return ResourceManager.GetString("HasControlCharMessage", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string HPE3ParFilePersona {
            get {
                return ResourceManager.GetString("HPE3ParFilePersona", resourceCulture);
            }
        }
        
        public static string HPE3ParFilePersona_desc {
            get {
                return ResourceManager.GetString("HPE3ParFilePersona_desc", resourceCulture);
            }
        }
        
        public static string Id {
            get {
                return ResourceManager.GetString("Id", resourceCulture);
            }
        }
        
        public static string ImportError1 {
            get {
                return ResourceManager.GetString("ImportError1", resourceCulture);
            }
        }
        
        public static string ImportFormatError1 {
            get {
                return ResourceManager.GetString("ImportFormatError1", resourceCulture);
            }
        }
        
        public static string ImportLogHasControlCharacter {
            get {
                return ResourceManager.GetString("ImportLogHasControlCharacter", resourceCulture);
            }
        }
        
        public static string ImportLogIllegalCharacterError {
            get {
                return ResourceManager.GetString("ImportLogIllegalCharacterError", resourceCulture);
            }
        }
        
        public static string ImportLogInvalidDatetime {
            get {
                return ResourceManager.GetString("ImportLogInvalidDatetime", resourceCulture);
            }
        }
        
        public static string ImportLogOverMaxLengthError {
            get {
                return ResourceManager.GetString("ImportLogOverMaxLengthError", resourceCulture);
            }
        }
        
        public static string IncorrectContentsOfTheFile {
            get {
                return ResourceManager.GetString("IncorrectContentsOfTheFile", resourceCulture);
            }
        }
        
        public static string InvalidDateTimeValue {
            get {
                return ResourceManager.GetString("InvalidDateTimeValue", resourceCulture);
            }
        }
        
        public static string InvalidFieldCount {
            get {
                return ResourceManager.GetString("InvalidFieldCount", resourceCulture);
            }
        }
        
        public static string JSon {
            get {
                return ResourceManager.GetString("JSon", resourceCulture);
            }
        }
        
        public static string KeyUpdateError {
            get {
                return ResourceManager.GetString("KeyUpdateError", resourceCulture);
            }
        }
        
        public static string LDAP1 {
            get {
                return ResourceManager.GetString("LDAP1", resourceCulture);
            }
        }
        
        public static string LDAP2 {
            get {
                return ResourceManager.GetString("LDAP2", resourceCulture);
            }
        }
        
        public static string LDAP3 {
            get {
                return ResourceManager.GetString("LDAP3", resourceCulture);
            }
        }
        
        public static string LearningProcess {
            get {
                return ResourceManager.GetString("LearningProcess", resourceCulture);
            }
        }
        
        public static string LessThan {
            get {
                return ResourceManager.GetString("LessThan", resourceCulture);
            }
        }
        
        public static string LoadingError {
            get {
                return ResourceManager.GetString("LoadingError", resourceCulture);
            }
        }
        
        public static string LocalAgentlessLogCollection {
            get {
                return ResourceManager.GetString("LocalAgentlessLogCollection", resourceCulture);
            }
        }
        
        public static string LogConversion {
            get {
                return ResourceManager.GetString("LogConversion", resourceCulture);
            }
        }
        
        public static string LoginUserField1 {
            get {
                return ResourceManager.GetString("LoginUserField1", resourceCulture);
            }
        }
        
        public static string LoginUserField2 {
            get {
                return ResourceManager.GetString("LoginUserField2", resourceCulture);
            }
        }
        
        public static string LoginUserField3 {
            get {
                return ResourceManager.GetString("LoginUserField3", resourceCulture);
            }
        }
        
        public static string LoginUserField4 {
            get {
                return ResourceManager.GetString("LoginUserField4", resourceCulture);
            }
        }
        
        public static string LoginUserField5 {
            get {
                return ResourceManager.GetString("LoginUserField5", resourceCulture);
            }
        }
        
        public static string Logoff {
            get {
                return ResourceManager.GetString("Logoff", resourceCulture);
            }
        }
        
        public static string Logon {
            get {
                return ResourceManager.GetString("Logon", resourceCulture);
            }
        }
        
        public static string LogonFailTemplateDescription {
            get {
                return ResourceManager.GetString("LogonFailTemplateDescription", resourceCulture);
            }
        }
        
        public static string LogonFailTemplateName {
            get {
                return ResourceManager.GetString("LogonFailTemplateName", resourceCulture);
            }
        }
        
        public static string LogonFailure {
            get {
                return ResourceManager.GetString("LogonFailure", resourceCulture);
            }
        }
        
        public static string LogSearchAuthority {
            get {
                return ResourceManager.GetString("LogSearchAuthority", resourceCulture);
            }
        }
        
        public static string MailInfoExceedAttachedFile {
            get {
                return ResourceManager.GetString("MailInfoExceedAttachedFile", resourceCulture);
            }
        }
        
        public static string Maintenance {
            get {
                return ResourceManager.GetString("Maintenance", resourceCulture);
            }
        }
        
        public static string MaintenanceDeletingRiskScoring {
            get {
                return ResourceManager.GetString("MaintenanceDeletingRiskScoring", resourceCulture);
            }
        }
        
        public static string MaintenanceDeletingWorkTime {
            get {
                return ResourceManager.GetString("MaintenanceDeletingWorkTime", resourceCulture);
            }
        }
        
        public static string MaintenanceStatusDeletingAccesslog {
            get {
                return ResourceManager.GetString("MaintenanceStatusDeletingAccesslog", resourceCulture);
            }
        }
        
        public static string MaintenanceStatusDeletingOthers {
            get {
                return ResourceManager.GetString("MaintenanceStatusDeletingOthers", resourceCulture);
            }
        }
        
        public static string MaintenanceStatusDeletingReportData {
            get {
                return ResourceManager.GetString("MaintenanceStatusDeletingReportData", resourceCulture);
            }
        }
        
        public static string MaintenanceStatusDeletingSystemlog {
            get {
                return ResourceManager.GetString("MaintenanceStatusDeletingSystemlog", resourceCulture);
            }
        }
        
        public static string ManagementSettingsAuthority {
            get {
                return ResourceManager.GetString("ManagementSettingsAuthority", resourceCulture);
            }
        }
        
        public static string ManagerSever {
            get {
                return ResourceManager.GetString("ManagerSever", resourceCulture);
            }
        }
        
        public static string Microsoft365Package {
            get {
                return ResourceManager.GetString("Microsoft365Package", resourceCulture);
            }
        }
        
        public static string MidnightLogOffTemplateDescription {
            get {
                return ResourceManager.GetString("MidnightLogOffTemplateDescription", resourceCulture);
            }
        }
        
        public static string MidnightLogOffTemplateName {
            get {
                return ResourceManager.GetString("MidnightLogOffTemplateName", resourceCulture);
            }
        }
        
        public static string Mon {
            get {
                return ResourceManager.GetString("Mon", resourceCulture);
            }
        }
        
        public static string MsgLogLevel0 {
            get {
                return ResourceManager.GetString("MsgLogLevel0", resourceCulture);
            }
        }
        
        public static string MsgLogLevel1 {
            get {
                return ResourceManager.GetString("MsgLogLevel1", resourceCulture);
            }
        }
        
        public static string MsgLogLevel2 {
            get {
                return ResourceManager.GetString("MsgLogLevel2", resourceCulture);
            }
        }
        
        public static string MsgLogLevel3 {
            get {
                return ResourceManager.GetString("MsgLogLevel3", resourceCulture);
            }
        }
        
        public static string MsgLogLevel4 {
            get {
                return ResourceManager.GetString("MsgLogLevel4", resourceCulture);
            }
        }
        
        public static string MsgLogLevel5 {
            get {
                return ResourceManager.GetString("MsgLogLevel5", resourceCulture);
            }
        }
        
        public static string MsgLogLevel6 {
            get {
                return ResourceManager.GetString("MsgLogLevel6", resourceCulture);
            }
        }
        
        public static string MsgResultLevel0 {
            get {
                return ResourceManager.GetString("MsgResultLevel0", resourceCulture);
            }
        }
        
        public static string MsgResultLevel1 {
            get {
                return ResourceManager.GetString("MsgResultLevel1", resourceCulture);
            }
        }
        
        public static string MsgResultLevel2 {
            get {
                return ResourceManager.GetString("MsgResultLevel2", resourceCulture);
            }
        }
        
        public static string MsgResultLevel3 {
            get {
                return ResourceManager.GetString("MsgResultLevel3", resourceCulture);
            }
        }
        
        public static string MsgResultLevel4 {
            get {
                return ResourceManager.GetString("MsgResultLevel4", resourceCulture);
            }
        }
        
        public static string MsgResultLevel5 {
            get {
                return ResourceManager.GetString("MsgResultLevel5", resourceCulture);
            }
        }
        
        public static string MsgResultLevel6 {
            get {
                return ResourceManager.GetString("MsgResultLevel6", resourceCulture);
            }
        }
        
        public static string MultipleDelimiter {
            get {
                return ResourceManager.GetString("MultipleDelimiter", resourceCulture);
            }
        }
        
        public static string MultipleDelimiterHelp {
            get {
                return ResourceManager.GetString("MultipleDelimiterHelp", resourceCulture);
            }
        }
        
        public static string NetAppNFSv4 {
            get {
                return ResourceManager.GetString("NetAppNFSv4", resourceCulture);
            }
        }
        
        public static string NetAppNFSv4_desc {
            get {
                return ResourceManager.GetString("NetAppNFSv4_desc", resourceCulture);
            }
        }
        
        public static string NewWatchTemplateDescription {
            get {
                return ResourceManager.GetString("NewWatchTemplateDescription", resourceCulture);
            }
        }
        
        public static string NewWatchTemplateName {
            get {
                return ResourceManager.GetString("NewWatchTemplateName", resourceCulture);
            }
        }
        
        public static string NightAccessTemplateDescription {
            get {
                return ResourceManager.GetString("NightAccessTemplateDescription", resourceCulture);
            }
        }
        
        public static string NightAccessTemplateName {
            get {
                return ResourceManager.GetString("NightAccessTemplateName", resourceCulture);
            }
        }
        
        public static string NoAuthority {
            get {
                return ResourceManager.GetString("NoAuthority", resourceCulture);
            }
        }
        
        public static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        public static string NotInputServerName {
            get {
                return ResourceManager.GetString("NotInputServerName", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_DATETIME {
            get {
                return ResourceManager.GetString("OPERATION_LOG_DATETIME", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_DETAIL {
            get {
                return ResourceManager.GetString("OPERATION_LOG_DETAIL", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_ID {
            get {
                return ResourceManager.GetString("OPERATION_LOG_ID", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_INFO {
            get {
                return ResourceManager.GetString("OPERATION_LOG_INFO", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_PRODUCTKIND {
            get {
                return ResourceManager.GetString("OPERATION_LOG_PRODUCTKIND", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_SERVER {
            get {
                return ResourceManager.GetString("OPERATION_LOG_SERVER", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_SOLUTION {
            get {
                return ResourceManager.GetString("OPERATION_LOG_SOLUTION", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_SUMMARY {
            get {
                return ResourceManager.GetString("OPERATION_LOG_SUMMARY", resourceCulture);
            }
        }
        
        public static string OPERATION_LOG_USER {
            get {
                return ResourceManager.GetString("OPERATION_LOG_USER", resourceCulture);
            }
        }
        
        public static string OutputSystemLogs {
            get {
                return ResourceManager.GetString("OutputSystemLogs", resourceCulture);
            }
        }
        
        public static string PastLogImportError {
            get {
                return ResourceManager.GetString("PastLogImportError", resourceCulture);
            }
        }
        
        public static string PathScore {
            get {
                return ResourceManager.GetString("PathScore", resourceCulture);
            }
        }
        
        public static string PDF_FORM_ITEM1_NO {
            get {
                return ResourceManager.GetString("PDF_FORM_ITEM1_NO", resourceCulture);
            }
        }
        
        public static string PDF_FORM_NO_AVALAVLE_DATA {
            get {
                return ResourceManager.GetString("PDF_FORM_NO_AVALAVLE_DATA", resourceCulture);
            }
        }
        
        public static string PDF_FORM_TARGET_COUNT {
            get {
                return ResourceManager.GetString("PDF_FORM_TARGET_COUNT", resourceCulture);
            }
        }
        
        public static string PDF_FORM_TARGET_TOO_MUCH {
            get {
                return ResourceManager.GetString("PDF_FORM_TARGET_TOO_MUCH", resourceCulture);
            }
        }
        
        public static string PDF_REPORT_NO_AVALAVLE_DATA {
            get {
                return ResourceManager.GetString("PDF_REPORT_NO_AVALAVLE_DATA", resourceCulture);
            }
        }
        
        public static string PDF_REPORT_TARGET_DAY {
            get {
                return ResourceManager.GetString("PDF_REPORT_TARGET_DAY", resourceCulture);
            }
        }
        
        public static string PDF_REPORT_TARGET_PERIOD {
            get {
                return ResourceManager.GetString("PDF_REPORT_TARGET_PERIOD", resourceCulture);
            }
        }
        
        public static string Percentage {
            get {
                return ResourceManager.GetString("Percentage", resourceCulture);
            }
        }
        
        public static string PingErrors {
            get {
                return ResourceManager.GetString("PingErrors", resourceCulture);
            }
        }
        
        public static string PingTransmissionError {
            get {
                return ResourceManager.GetString("PingTransmissionError", resourceCulture);
            }
        }
        
        public static string PlainTextLogHelp {
            get {
                return ResourceManager.GetString("PlainTextLogHelp", resourceCulture);
            }
        }
        
        public static string ReasonDifferentUserNameOrPassword {
            get {
                return ResourceManager.GetString("ReasonDifferentUserNameOrPassword", resourceCulture);
            }
        }
        
        public static string ReasonExceptionMailSending {
            get {
                return ResourceManager.GetString("ReasonExceptionMailSending", resourceCulture);
            }
        }
        
        public static string ReasonIllegalSourceMaiAddress {
            get {
                return ResourceManager.GetString("ReasonIllegalSourceMaiAddress", resourceCulture);
            }
        }
        
        public static string ReasonNotConnectSMTPServer {
            get {
                return ResourceManager.GetString("ReasonNotConnectSMTPServer", resourceCulture);
            }
        }
        
        public static string ReasonNotFoundSMTPServer {
            get {
                return ResourceManager.GetString("ReasonNotFoundSMTPServer", resourceCulture);
            }
        }
        
        public static string ReasonUnsendableMaiAddress {
            get {
                return ResourceManager.GetString("ReasonUnsendableMaiAddress", resourceCulture);
            }
        }
        
        public static string ReferenceAttend {
            get {
                return ResourceManager.GetString("ReferenceAttend", resourceCulture);
            }
        }
        
        public static string ReferenceLogSearch {
            get {
                return ResourceManager.GetString("ReferenceLogSearch", resourceCulture);
            }
        }
        
        public static string ReferenceReport {
            get {
                return ResourceManager.GetString("ReferenceReport", resourceCulture);
            }
        }
        
        public static string RegistAgent {
            get {
                return ResourceManager.GetString("RegistAgent", resourceCulture);
            }
        }
        
        public static string RegistAgentSettings {
            get {
                return ResourceManager.GetString("RegistAgentSettings", resourceCulture);
            }
        }
        
        public static string RegisteredName {
            get {
                return ResourceManager.GetString("RegisteredName", resourceCulture);
            }
        }
        
        public static string RegistLogCollectionTask {
            get {
                return ResourceManager.GetString("RegistLogCollectionTask", resourceCulture);
            }
        }
        
        public static string Report {
            get {
                return ResourceManager.GetString("Report", resourceCulture);
            }
        }
        
        public static string REPORT_ACCESS_NUMBER {
            get {
                return ResourceManager.GetString("REPORT_ACCESS_NUMBER", resourceCulture);
            }
        }
        
        public static string REPORT_COUNT {
            get {
                return ResourceManager.GetString("REPORT_COUNT", resourceCulture);
            }
        }
        
        public static string REPORT_COUNT_ValueSummarizing {
            get {
                return ResourceManager.GetString("REPORT_COUNT_ValueSummarizing", resourceCulture);
            }
        }
        
        public static string REPORT_COUNT_WATCH {
            get {
                return ResourceManager.GetString("REPORT_COUNT_WATCH", resourceCulture);
            }
        }
        
        public static string REPORT_RANK {
            get {
                return ResourceManager.GetString("REPORT_RANK", resourceCulture);
            }
        }
        
        public static string REPORT_SERVER {
            get {
                return ResourceManager.GetString("REPORT_SERVER", resourceCulture);
            }
        }
        
        public static string REPORT_SUMMARY {
            get {
                return ResourceManager.GetString("REPORT_SUMMARY", resourceCulture);
            }
        }
        
        public static string REPORT_TARGET {
            get {
                return ResourceManager.GetString("REPORT_TARGET", resourceCulture);
            }
        }
        
        public static string REPORT_USER {
            get {
                return ResourceManager.GetString("REPORT_USER", resourceCulture);
            }
        }
        
        public static string ReportAlertMailBody {
            get {
                return ResourceManager.GetString("ReportAlertMailBody", resourceCulture);
            }
        }
        
        public static string ReportAlertMailBodyBeginning {
            get {
                return ResourceManager.GetString("ReportAlertMailBodyBeginning", resourceCulture);
            }
        }
        
        public static string ReportCreation {
            get {
                return ResourceManager.GetString("ReportCreation", resourceCulture);
            }
        }
        
        public static string ReportDetailFileSuffix {
            get {
                return ResourceManager.GetString("ReportDetailFileSuffix", resourceCulture);
            }
        }
        
        public static string ReportDiffDetailFileSuffix {
            get {
                return ResourceManager.GetString("ReportDiffDetailFileSuffix", resourceCulture);
            }
        }
        
        public static string ReportItemNameFormatDaily {
            get {
                return ResourceManager.GetString("ReportItemNameFormatDaily", resourceCulture);
            }
        }
        
        public static string ReportItemNameFormatHourly {
            get {
                return ResourceManager.GetString("ReportItemNameFormatHourly", resourceCulture);
            }
        }
        
        public static string ReportMailBody {
            get {
                return ResourceManager.GetString("ReportMailBody", resourceCulture);
            }
        }
        
        public static string ReportName {
            get {
                return ResourceManager.GetString("ReportName", resourceCulture);
            }
        }
        
        public static string ReportReferenceAuthority {
            get {
                return ResourceManager.GetString("ReportReferenceAuthority", resourceCulture);
            }
        }
        
        public static string ReportRiskScoringBodyHelp {
            get {
                return ResourceManager.GetString("ReportRiskScoringBodyHelp", resourceCulture);
            }
        }
        
        public static string ReportRiskScoringBodyScoreHelp {
            get {
                return ResourceManager.GetString("ReportRiskScoringBodyScoreHelp", resourceCulture);
            }
        }
        
        public static string ReportRiskScoringMailBody {
            get {
                return ResourceManager.GetString("ReportRiskScoringMailBody", resourceCulture);
            }
        }
        
        public static string ReportRiskScoringMailBodyBeginning {
            get {
                return ResourceManager.GetString("ReportRiskScoringMailBodyBeginning", resourceCulture);
            }
        }
        
        public static string ReportTimeSeriesSummaryType {
            get {
                return ResourceManager.GetString("ReportTimeSeriesSummaryType", resourceCulture);
            }
        }
        
        public static string ReportTimeSeriesSummaryTypeShift {
            get {
                return ResourceManager.GetString("ReportTimeSeriesSummaryTypeShift", resourceCulture);
            }
        }
        
        public static string ReportTimeSeriesSummaryTypeTotal {
            get {
                return ResourceManager.GetString("ReportTimeSeriesSummaryTypeTotal", resourceCulture);
            }
        }
        
        public static string ReportTypeDaily {
            get {
                return ResourceManager.GetString("ReportTypeDaily", resourceCulture);
            }
        }
        
        public static string ReportTypeMonthly {
            get {
                return ResourceManager.GetString("ReportTypeMonthly", resourceCulture);
            }
        }
        
        public static string ReportTypeWeekly {
            get {
                return ResourceManager.GetString("ReportTypeWeekly", resourceCulture);
            }
        }
        
        public static string ReportUpdateAuthority {
            get {
                return ResourceManager.GetString("ReportUpdateAuthority", resourceCulture);
            }
        }
        
        public static string RiskLearning {
            get {
                return ResourceManager.GetString("RiskLearning", resourceCulture);
            }
        }
        
        public static string RiskScoring {
            get {
                return ResourceManager.GetString("RiskScoring", resourceCulture);
            }
        }
        
        public static string RiskScoringAnomalyUser {
            get {
                return ResourceManager.GetString("RiskScoringAnomalyUser", resourceCulture);
            }
        }
        
        public static string RiskScoringFileAccessTemplateDescription {
            get {
                return ResourceManager.GetString("RiskScoringFileAccessTemplateDescription", resourceCulture);
            }
        }
        
        public static string RiskScoringFileAccessTemplateName {
            get {
                return ResourceManager.GetString("RiskScoringFileAccessTemplateName", resourceCulture);
            }
        }
        
        public static string RiskScoringLogonTemplateDescription {
            get {
                return ResourceManager.GetString("RiskScoringLogonTemplateDescription", resourceCulture);
            }
        }
        
        public static string RiskScoringLogonTemplateName {
            get {
                return ResourceManager.GetString("RiskScoringLogonTemplateName", resourceCulture);
            }
        }
        
        public static string RiskScoringUserPage {
            get {
                return ResourceManager.GetString("RiskScoringUserPage", resourceCulture);
            }
        }
        
        public static string SampleID1 {
            get {
                return ResourceManager.GetString("SampleID1", resourceCulture);
            }
        }
        
        public static string SampleID2 {
            get {
                return ResourceManager.GetString("SampleID2", resourceCulture);
            }
        }
        
        public static string Sat {
            get {
                return ResourceManager.GetString("Sat", resourceCulture);
            }
        }
        
        public static string SatAndSunAccessTemplateDescription {
            get {
                return ResourceManager.GetString("SatAndSunAccessTemplateDescription", resourceCulture);
            }
        }
        
        public static string SatAndSunAccessTemplateName {
            get {
                return ResourceManager.GetString("SatAndSunAccessTemplateName", resourceCulture);
            }
        }
        
        public static string ServerCountExceeds {
            get {
                return ResourceManager.GetString("ServerCountExceeds", resourceCulture);
            }
        }
        
        public static string ServerRankingTemplateDescription {
            get {
                return ResourceManager.GetString("ServerRankingTemplateDescription", resourceCulture);
            }
        }
        
        public static string ServerRankingTemplateName {
            get {
                return ResourceManager.GetString("ServerRankingTemplateName", resourceCulture);
            }
        }
        
        public static string SMTP設定 {
            get {
                return ResourceManager.GetString("SMTP設定", resourceCulture);
            }
        }
        
        public static string SpecifyDate {
            get {
                return ResourceManager.GetString("SpecifyDate", resourceCulture);
            }
        }
        
        public static string StatisticCollectedEventLogSize {
            get {
                return ResourceManager.GetString("StatisticCollectedEventLogSize", resourceCulture);
            }
        }
        
        public static string StatisticConvertedLogSize {
            get {
                return ResourceManager.GetString("StatisticConvertedLogSize", resourceCulture);
            }
        }
        
        public static string StatisticTotal {
            get {
                return ResourceManager.GetString("StatisticTotal", resourceCulture);
            }
        }
        
        public static string Summary {
            get {
                return ResourceManager.GetString("Summary", resourceCulture);
            }
        }
        
        public static string SummaryAdminDataBaseOperationsTemplateDescription {
            get {
                return ResourceManager.GetString("SummaryAdminDataBaseOperationsTemplateDescription", resourceCulture);
            }
        }
        
        public static string SummaryAdminDataBaseOperationsTemplateName {
            get {
                return ResourceManager.GetString("SummaryAdminDataBaseOperationsTemplateName", resourceCulture);
            }
        }
        
        public static string SummaryAdminOperationsTemplateDescription {
            get {
                return ResourceManager.GetString("SummaryAdminOperationsTemplateDescription", resourceCulture);
            }
        }
        
        public static string SummaryAdminOperationsTemplateName {
            get {
                return ResourceManager.GetString("SummaryAdminOperationsTemplateName", resourceCulture);
            }
        }
        
        public static string SummaryReportStatusCreatingReport {
            get {
                return ResourceManager.GetString("SummaryReportStatusCreatingReport", resourceCulture);
            }
        }
        
        public static string Sun {
            get {
                return ResourceManager.GetString("Sun", resourceCulture);
            }
        }
        
        public static string SYSLOG {
            get {
                return ResourceManager.GetString("SYSLOG", resourceCulture);
            }
        }
        
        public static string SystemAlertMailDefaultTitle {
            get {
                return ResourceManager.GetString("SystemAlertMailDefaultTitle", resourceCulture);
            }
        }
        
        public static string TargetFileMoveTo {
            get {
                return ResourceManager.GetString("TargetFileMoveTo", resourceCulture);
            }
        }
        
        public static string TargetServer {
            get {
                return ResourceManager.GetString("TargetServer", resourceCulture);
            }
        }
        
        public static string TaskCommonStatusExecutingCustomProcess {
            get {
                return ResourceManager.GetString("TaskCommonStatusExecutingCustomProcess", resourceCulture);
            }
        }
        
        public static string TaskCommonStatusExecutingMainProcess {
            get {
                return ResourceManager.GetString("TaskCommonStatusExecutingMainProcess", resourceCulture);
            }
        }
        
        public static string TaskCommonStatusStartingTask {
            get {
                return ResourceManager.GetString("TaskCommonStatusStartingTask", resourceCulture);
            }
        }
        
        public static string TestMailBody {
            get {
                return ResourceManager.GetString("TestMailBody", resourceCulture);
            }
        }
        
        public static string Thu {
            get {
                return ResourceManager.GetString("Thu", resourceCulture);
            }
        }
        
        public static string TotalScore {
            get {
                return ResourceManager.GetString("TotalScore", resourceCulture);
            }
        }
        
        public static string TransferHoliday {
            get {
                return ResourceManager.GetString("TransferHoliday", resourceCulture);
            }
        }
        
        public static string Tue {
            get {
                return ResourceManager.GetString("Tue", resourceCulture);
            }
        }
        
        public static string UpdateAgent {
            get {
                return ResourceManager.GetString("UpdateAgent", resourceCulture);
            }
        }
        
        public static string UpdateAgentSettings {
            get {
                return ResourceManager.GetString("UpdateAgentSettings", resourceCulture);
            }
        }
        
        public static string UpdateAuditPolicySettings {
            get {
                return ResourceManager.GetString("UpdateAuditPolicySettings", resourceCulture);
            }
        }
        
        public static string UpdateAuditSettings {
            get {
                return ResourceManager.GetString("UpdateAuditSettings", resourceCulture);
            }
        }
        
        public static string UpdateConfigFile {
            get {
                return ResourceManager.GetString("UpdateConfigFile", resourceCulture);
            }
        }
        
        public static string UpdateConfigFiles {
            get {
                return ResourceManager.GetString("UpdateConfigFiles", resourceCulture);
            }
        }
        
        public static string UpdateEventlogOsSetting {
            get {
                return ResourceManager.GetString("UpdateEventlogOsSetting", resourceCulture);
            }
        }
        
        public static string UpdateLogCollectionTask {
            get {
                return ResourceManager.GetString("UpdateLogCollectionTask", resourceCulture);
            }
        }
        
        public static string UpdateReport {
            get {
                return ResourceManager.GetString("UpdateReport", resourceCulture);
            }
        }
        
        public static string UpdateSelectConsole {
            get {
                return ResourceManager.GetString("UpdateSelectConsole", resourceCulture);
            }
        }
        
        public static string UpdateTargetServer {
            get {
                return ResourceManager.GetString("UpdateTargetServer", resourceCulture);
            }
        }
        
        public static string URL {
            get {
                return ResourceManager.GetString("URL", resourceCulture);
            }
        }
        
        public static string URL_ASCE_help {
            get {
                return ResourceManager.GetString("URL_ASCE_help", resourceCulture);
            }
        }
        
        public static string URL_help {
            get {
                return ResourceManager.GetString("URL_help", resourceCulture);
            }
        }
        
        public static string UserAccoountWatchTemplateName {
            get {
                return ResourceManager.GetString("UserAccoountWatchTemplateName", resourceCulture);
            }
        }
        
        public static string UserAccountWatchTemplateDescription {
            get {
                return ResourceManager.GetString("UserAccountWatchTemplateDescription", resourceCulture);
            }
        }
        
        public static string UserDisplayName {
            get {
                return ResourceManager.GetString("UserDisplayName", resourceCulture);
            }
        }
        
        public static string UserGroupName {
            get {
                return ResourceManager.GetString("UserGroupName", resourceCulture);
            }
        }
        
        public static string UserRankingTemplateDescription {
            get {
                return ResourceManager.GetString("UserRankingTemplateDescription", resourceCulture);
            }
        }
        
        public static string UserRankingTemplateName {
            get {
                return ResourceManager.GetString("UserRankingTemplateName", resourceCulture);
            }
        }
        
        public static string Watch {
            get {
                return ResourceManager.GetString("Watch", resourceCulture);
            }
        }
        
        public static string WatchAbnormalAccessTemplateDescription {
            get {
                return ResourceManager.GetString("WatchAbnormalAccessTemplateDescription", resourceCulture);
            }
        }
        
        public static string WatchAbnormalAccessTemplateName {
            get {
                return ResourceManager.GetString("WatchAbnormalAccessTemplateName", resourceCulture);
            }
        }
        
        public static string WatchAccessImportantFoldersTemplateDescription {
            get {
                return ResourceManager.GetString("WatchAccessImportantFoldersTemplateDescription", resourceCulture);
            }
        }
        
        public static string WatchAccessImportantFoldersTemplateName {
            get {
                return ResourceManager.GetString("WatchAccessImportantFoldersTemplateName", resourceCulture);
            }
        }
        
        public static string WatchGivingAdminToDbUserTemplateDescription {
            get {
                return ResourceManager.GetString("WatchGivingAdminToDbUserTemplateDescription", resourceCulture);
            }
        }
        
        public static string WatchGivingAdminToDbUserTemplateName {
            get {
                return ResourceManager.GetString("WatchGivingAdminToDbUserTemplateName", resourceCulture);
            }
        }
        
        public static string WatchPermissionChangeTemplateDescription {
            get {
                return ResourceManager.GetString("WatchPermissionChangeTemplateDescription", resourceCulture);
            }
        }
        
        public static string WatchPermissionChangeTemplateName {
            get {
                return ResourceManager.GetString("WatchPermissionChangeTemplateName", resourceCulture);
            }
        }
        
        public static string WatchReportStatusCreatingReport {
            get {
                return ResourceManager.GetString("WatchReportStatusCreatingReport", resourceCulture);
            }
        }
        
        public static string WatchUnauthorizedDataBaseAccessTemplateDescription {
            get {
                return ResourceManager.GetString("WatchUnauthorizedDataBaseAccessTemplateDescription", resourceCulture);
            }
        }
        
        public static string WatchUnauthorizedDataBaseAccessTemplateName {
            get {
                return ResourceManager.GetString("WatchUnauthorizedDataBaseAccessTemplateName", resourceCulture);
            }
        }
        
        public static string WebServerApache {
            get {
                return ResourceManager.GetString("WebServerApache", resourceCulture);
            }
        }
        
        public static string WebServerApache_desc {
            get {
                return ResourceManager.GetString("WebServerApache_desc", resourceCulture);
            }
        }
        
        public static string WebServerApacheCommon {
            get {
                return ResourceManager.GetString("WebServerApacheCommon", resourceCulture);
            }
        }
        
        public static string WebServerApacheCommon_desc {
            get {
                return ResourceManager.GetString("WebServerApacheCommon_desc", resourceCulture);
            }
        }
        
        public static string WebServerIIS7 {
            get {
                return ResourceManager.GetString("WebServerIIS7", resourceCulture);
            }
        }
        
        public static string WebServerIIS7_desc {
            get {
                return ResourceManager.GetString("WebServerIIS7_desc", resourceCulture);
            }
        }
        
        public static string WebServerIIS8 {
            get {
                return ResourceManager.GetString("WebServerIIS8", resourceCulture);
            }
        }
        
        public static string WebServerIIS8_desc {
            get {
                return ResourceManager.GetString("WebServerIIS8_desc", resourceCulture);
            }
        }
        
        public static string Webコンソール設定 {
            get {
                return ResourceManager.GetString("Webコンソール設定", resourceCulture);
            }
        }
        
        public static string Wed {
            get {
                return ResourceManager.GetString("Wed", resourceCulture);
            }
        }
        
        public static string WorkTimeActualWorking {
            get {
                return ResourceManager.GetString("WorkTimeActualWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeActualWorkingRanking {
            get {
                return ResourceManager.GetString("WorkTimeActualWorkingRanking", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendanceCalendar {
            get {
                return ResourceManager.GetString("WorkTimeAttendanceCalendar", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendanceCount {
            get {
                return ResourceManager.GetString("WorkTimeAttendanceCount", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendanceDaily {
            get {
                return ResourceManager.GetString("WorkTimeAttendanceDaily", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendanceDetail {
            get {
                return ResourceManager.GetString("WorkTimeAttendanceDetail", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendanceRanking {
            get {
                return ResourceManager.GetString("WorkTimeAttendanceRanking", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendanceSummary {
            get {
                return ResourceManager.GetString("WorkTimeAttendanceSummary", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendingDate {
            get {
                return ResourceManager.GetString("WorkTimeAttendingDate", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendingTime {
            get {
                return ResourceManager.GetString("WorkTimeAttendingTime", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendRecord {
            get {
                return ResourceManager.GetString("WorkTimeAttendRecord", resourceCulture);
            }
        }
        
        public static string WorkTimeAttendTime {
            get {
                return ResourceManager.GetString("WorkTimeAttendTime", resourceCulture);
            }
        }
        
        public static string WorkTimeBreakingTime {
            get {
                return ResourceManager.GetString("WorkTimeBreakingTime", resourceCulture);
            }
        }
        
        public static string WorkTimeCreatingFiles {
            get {
                return ResourceManager.GetString("WorkTimeCreatingFiles", resourceCulture);
            }
        }
        
        public static string WorkTimeCreatingWorkTimeData {
            get {
                return ResourceManager.GetString("WorkTimeCreatingWorkTimeData", resourceCulture);
            }
        }
        
        public static string WorkTimeDate {
            get {
                return ResourceManager.GetString("WorkTimeDate", resourceCulture);
            }
        }
        
        public static string WorkTimeDay {
            get {
                return ResourceManager.GetString("WorkTimeDay", resourceCulture);
            }
        }
        
        public static string WorkTimeDetail {
            get {
                return ResourceManager.GetString("WorkTimeDetail", resourceCulture);
            }
        }
        
        public static string WorkTimeEarlyCount {
            get {
                return ResourceManager.GetString("WorkTimeEarlyCount", resourceCulture);
            }
        }
        
        public static string WorkTimeEnd {
            get {
                return ResourceManager.GetString("WorkTimeEnd", resourceCulture);
            }
        }
        
        public static string WorkTimeEndTime {
            get {
                return ResourceManager.GetString("WorkTimeEndTime", resourceCulture);
            }
        }
        
        public static string WorkTimeEtc {
            get {
                return ResourceManager.GetString("WorkTimeEtc", resourceCulture);
            }
        }
        
        public static string WorkTimeGroup {
            get {
                return ResourceManager.GetString("WorkTimeGroup", resourceCulture);
            }
        }
        
        public static string WorkTimeHolidayWorkingCount {
            get {
                return ResourceManager.GetString("WorkTimeHolidayWorkingCount", resourceCulture);
            }
        }
        
        public static string WorkTimeHolidayWorkingRanking {
            get {
                return ResourceManager.GetString("WorkTimeHolidayWorkingRanking", resourceCulture);
            }
        }
        
        public static string WorkTimeIntervalBetweenWorking {
            get {
                return ResourceManager.GetString("WorkTimeIntervalBetweenWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeLate {
            get {
                return ResourceManager.GetString("WorkTimeLate", resourceCulture);
            }
        }
        
        public static string WorkTimeLateCount {
            get {
                return ResourceManager.GetString("WorkTimeLateCount", resourceCulture);
            }
        }
        
        public static string WorkTimeLateCountRanking {
            get {
                return ResourceManager.GetString("WorkTimeLateCountRanking", resourceCulture);
            }
        }
        
        public static string WorkTimeLateNight {
            get {
                return ResourceManager.GetString("WorkTimeLateNight", resourceCulture);
            }
        }
        
        public static string WorkTimeLateNightOverTimeWorking {
            get {
                return ResourceManager.GetString("WorkTimeLateNightOverTimeWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeLateNightWorking {
            get {
                return ResourceManager.GetString("WorkTimeLateNightWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeLeaveEarly {
            get {
                return ResourceManager.GetString("WorkTimeLeaveEarly", resourceCulture);
            }
        }
        
        public static string WorkTimeLeavingTime {
            get {
                return ResourceManager.GetString("WorkTimeLeavingTime", resourceCulture);
            }
        }
        
        public static string WorkTimeLogoffBlank {
            get {
                return ResourceManager.GetString("WorkTimeLogoffBlank", resourceCulture);
            }
        }
        
        public static string WorkTimeLogoffTime {
            get {
                return ResourceManager.GetString("WorkTimeLogoffTime", resourceCulture);
            }
        }
        
        public static string WorkTimeLogonBlank {
            get {
                return ResourceManager.GetString("WorkTimeLogonBlank", resourceCulture);
            }
        }
        
        public static string WorkTimeLogonTime {
            get {
                return ResourceManager.GetString("WorkTimeLogonTime", resourceCulture);
            }
        }
        
        public static string WorkTimeLogUserName {
            get {
                return ResourceManager.GetString("WorkTimeLogUserName", resourceCulture);
            }
        }
        
        public static string WorkTimeMonth {
            get {
                return ResourceManager.GetString("WorkTimeMonth", resourceCulture);
            }
        }
        
        public static string WorkTimeMonthly {
            get {
                return ResourceManager.GetString("WorkTimeMonthly", resourceCulture);
            }
        }
        
        public static string WorkTimeMonthlyTotals {
            get {
                return ResourceManager.GetString("WorkTimeMonthlyTotals", resourceCulture);
            }
        }
        
        public static string WorkTimeName {
            get {
                return ResourceManager.GetString("WorkTimeName", resourceCulture);
            }
        }
        
        public static string WorkTimeNonScheduledWorking {
            get {
                return ResourceManager.GetString("WorkTimeNonScheduledWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeNormal {
            get {
                return ResourceManager.GetString("WorkTimeNormal", resourceCulture);
            }
        }
        
        public static string WorkTimeOpeningTime {
            get {
                return ResourceManager.GetString("WorkTimeOpeningTime", resourceCulture);
            }
        }
        
        public static string WorkTimeOverTimeWorking {
            get {
                return ResourceManager.GetString("WorkTimeOverTimeWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeOverTimeWorkingRanking {
            get {
                return ResourceManager.GetString("WorkTimeOverTimeWorkingRanking", resourceCulture);
            }
        }
        
        public static string WorkTimeRanking {
            get {
                return ResourceManager.GetString("WorkTimeRanking", resourceCulture);
            }
        }
        
        public static string WorkTimeStart {
            get {
                return ResourceManager.GetString("WorkTimeStart", resourceCulture);
            }
        }
        
        public static string WorkTimeSumActualWorking {
            get {
                return ResourceManager.GetString("WorkTimeSumActualWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeSummary {
            get {
                return ResourceManager.GetString("WorkTimeSummary", resourceCulture);
            }
        }
        
        public static string WorkTimeSumOverTimeWorking {
            get {
                return ResourceManager.GetString("WorkTimeSumOverTimeWorking", resourceCulture);
            }
        }
        
        public static string WorkTimeTask {
            get {
                return ResourceManager.GetString("WorkTimeTask", resourceCulture);
            }
        }
        
        public static string WorkTimeTerminalname {
            get {
                return ResourceManager.GetString("WorkTimeTerminalname", resourceCulture);
            }
        }
        
        public static string WorkTimeUser {
            get {
                return ResourceManager.GetString("WorkTimeUser", resourceCulture);
            }
        }
        
        public static string WorkTimeUserName {
            get {
                return ResourceManager.GetString("WorkTimeUserName", resourceCulture);
            }
        }
        
        public static string WorkTimeWeekDay {
            get {
                return ResourceManager.GetString("WorkTimeWeekDay", resourceCulture);
            }
        }
        
        public static string WorkTimeYear {
            get {
                return ResourceManager.GetString("WorkTimeYear", resourceCulture);
            }
        }
        
        public static string アカウント {
            get {
                return ResourceManager.GetString("アカウント", resourceCulture);
            }
        }
        
        public static string アクセスログバックアップ設定 {
            get {
                return ResourceManager.GetString("アクセスログバックアップ設定", resourceCulture);
            }
        }
        
        public static string アクセスログ件数 {
            get {
                return ResourceManager.GetString("アクセスログ件数", resourceCulture);
            }
        }
        
        public static string アップロードファイル {
            get {
                return ResourceManager.GetString("アップロードファイル", resourceCulture);
            }
        }
        
        public static string イベントID {
            get {
                return ResourceManager.GetString("イベントID", resourceCulture);
            }
        }
        
        public static string イベントIDhelp {
            get {
                return ResourceManager.GetString("イベントIDhelp", resourceCulture);
            }
        }
        
        public static string イベントログ {
            get {
                return ResourceManager.GetString("イベントログ", resourceCulture);
            }
        }
        
        public static string イベントログサイズ_KB_ {
            get {
                return ResourceManager.GetString("イベントログサイズ_KB_", resourceCulture);
            }
        }
        
        public static string イベントログのイベントメッセージを抽出 {
            get {
                return ResourceManager.GetString("イベントログのイベントメッセージを抽出", resourceCulture);
            }
        }
        
        public static string イベントログの入力説明 {
            get {
                return ResourceManager.GetString("イベントログの入力説明", resourceCulture);
            }
        }
        
        public static string イベントログの詳細データ {
            get {
                return ResourceManager.GetString("イベントログの詳細データ", resourceCulture);
            }
        }
        
        public static string イベントログ収集方式 {
            get {
                return ResourceManager.GetString("イベントログ収集方式", resourceCulture);
            }
        }
        
        public static string イベントログ収集時のファイル形式 {
            get {
                return ResourceManager.GetString("イベントログ収集時のファイル形式", resourceCulture);
            }
        }
        
        public static string イベントログ名_チャネル_ {
            get {
                return ResourceManager.GetString("イベントログ名_チャネル_", resourceCulture);
            }
        }
        
        public static string エラーのしきい値_MB_ {
            get {
                return ResourceManager.GetString("エラーのしきい値_MB_", resourceCulture);
            }
        }
        
        public static string エラーを無視しフィールドを空文字にする {
            get {
                return ResourceManager.GetString("エラーを無視しフィールドを空文字にする", resourceCulture);
            }
        }
        
        public static string エラー時のふるまい {
            get {
                return ResourceManager.GetString("エラー時のふるまい", resourceCulture);
            }
        }
        
        public static string キーによる検索 {
            get {
                return ResourceManager.GetString("キーによる検索", resourceCulture);
            }
        }
        
        public static string コマンド {
            get {
                return ResourceManager.GetString("コマンド", resourceCulture);
            }
        }
        
        public static string コマンドを実行する {
            get {
                return ResourceManager.GetString("コマンドを実行する", resourceCulture);
            }
        }
        
        public static string コメント行の先頭文字 {
            get {
                return ResourceManager.GetString("コメント行の先頭文字", resourceCulture);
            }
        }
        
        public static string コメント行の先頭文字help {
            get {
                return ResourceManager.GetString("コメント行の先頭文字help", resourceCulture);
            }
        }
        
        public static string サーバ名 {
            get {
                return ResourceManager.GetString("サーバ名", resourceCulture);
            }
        }
        
        public static string サーバ設定 {
            get {
                return ResourceManager.GetString("サーバ設定", resourceCulture);
            }
        }
        
        public static string サーバ詳細 {
            get {
                return ResourceManager.GetString("サーバ詳細", resourceCulture);
            }
        }
        
        public static string サイバー攻撃自動検知パック {
            get {
                return ResourceManager.GetString("サイバー攻撃自動検知パック", resourceCulture);
            }
        }
        
        public static string システムログメール通知設定 {
            get {
                return ResourceManager.GetString("システムログメール通知設定", resourceCulture);
            }
        }
        
        public static string シリアル値の変換 {
            get {
                return ResourceManager.GetString("シリアル値の変換", resourceCulture);
            }
        }
        
        public static string タスク共通設定 {
            get {
                return ResourceManager.GetString("タスク共通設定", resourceCulture);
            }
        }
        
        public static string ディスク使用量監視 {
            get {
                return ResourceManager.GetString("ディスク使用量監視", resourceCulture);
            }
        }
        
        public static string ディスク使用量監視_ACE_help {
            get {
                return ResourceManager.GetString("ディスク使用量監視_ACE_help", resourceCulture);
            }
        }
        
        public static string ディスク容量設定 {
            get {
                return ResourceManager.GetString("ディスク容量設定", resourceCulture);
            }
        }
        
        public static string ディスク空き容量監視 {
            get {
                return ResourceManager.GetString("ディスク空き容量監視", resourceCulture);
            }
        }
        
        public static string ディスク空き容量監視_AAE_help {
            get {
                return ResourceManager.GetString("ディスク空き容量監視_AAE_help", resourceCulture);
            }
        }
        
        public static string ディスク空き容量監視_ACE_help {
            get {
                return ResourceManager.GetString("ディスク空き容量監視_ACE_help", resourceCulture);
            }
        }
        
        public static string ディスク空き容量監視_ASCE_help {
            get {
                return ResourceManager.GetString("ディスク空き容量監視_ASCE_help", resourceCulture);
            }
        }
        
        public static string データベース設定 {
            get {
                return ResourceManager.GetString("データベース設定", resourceCulture);
            }
        }
        
        public static string テンプレート名 {
            get {
                return ResourceManager.GetString("テンプレート名", resourceCulture);
            }
        }
        
        public static string パスワード {
            get {
                return ResourceManager.GetString("パスワード", resourceCulture);
            }
        }
        
        public static string パスワード認証 {
            get {
                return ResourceManager.GetString("パスワード認証", resourceCulture);
            }
        }
        
        public static string バックアップの削除設定 {
            get {
                return ResourceManager.GetString("バックアップの削除設定", resourceCulture);
            }
        }
        
        public static string バックアップ先フォルダー {
            get {
                return ResourceManager.GetString("バックアップ先フォルダー", resourceCulture);
            }
        }
        
        public static string ファイルサーバサブカテゴリ {
            get {
                return ResourceManager.GetString("ファイルサーバサブカテゴリ", resourceCulture);
            }
        }
        
        public static string ファイルによる文字列置換 {
            get {
                return ResourceManager.GetString("ファイルによる文字列置換", resourceCulture);
            }
        }
        
        public static string ファイル名 {
            get {
                return ResourceManager.GetString("ファイル名", resourceCulture);
            }
        }
        
        public static string ファイル名help {
            get {
                return ResourceManager.GetString("ファイル名help", resourceCulture);
            }
        }
        
        public static string ファイル形式 {
            get {
                return ResourceManager.GetString("ファイル形式", resourceCulture);
            }
        }
        
        public static string フィールドの総数 {
            get {
                return ResourceManager.GetString("フィールドの総数", resourceCulture);
            }
        }
        
        public static string フィールドを分割 {
            get {
                return ResourceManager.GetString("フィールドを分割", resourceCulture);
            }
        }
        
        public static string フィールドを結合 {
            get {
                return ResourceManager.GetString("フィールドを結合", resourceCulture);
            }
        }
        
        public static string フォーマットの正しくない行を無視する {
            get {
                return ResourceManager.GetString("フォーマットの正しくない行を無視する", resourceCulture);
            }
        }
        
        public static string フォルダー {
            get {
                return ResourceManager.GetString("フォルダー", resourceCulture);
            }
        }
        
        public static string プリプロセス処理 {
            get {
                return ResourceManager.GetString("プリプロセス処理", resourceCulture);
            }
        }
        
        public static string プリプロセス実行 {
            get {
                return ResourceManager.GetString("プリプロセス実行", resourceCulture);
            }
        }
        
        public static string プリプロセス実行help {
            get {
                return ResourceManager.GetString("プリプロセス実行help", resourceCulture);
            }
        }
        
        public static string プレーンテキスト {
            get {
                return ResourceManager.GetString("プレーンテキスト", resourceCulture);
            }
        }
        
        public static string ポート番号 {
            get {
                return ResourceManager.GetString("ポート番号", resourceCulture);
            }
        }
        
        public static string ポストプロセス処理 {
            get {
                return ResourceManager.GetString("ポストプロセス処理", resourceCulture);
            }
        }
        
        public static string ポストプロセス実行 {
            get {
                return ResourceManager.GetString("ポストプロセス実行", resourceCulture);
            }
        }
        
        public static string ポストプロセス実行help {
            get {
                return ResourceManager.GetString("ポストプロセス実行help", resourceCulture);
            }
        }
        
        public static string マネージャーサーバのローカルフォルダーから収集 {
            get {
                return ResourceManager.GetString("マネージャーサーバのローカルフォルダーから収集", resourceCulture);
            }
        }
        
        public static string ユーザー名 {
            get {
                return ResourceManager.GetString("ユーザー名", resourceCulture);
            }
        }
        
        public static string ユーザー数 {
            get {
                return ResourceManager.GetString("ユーザー数", resourceCulture);
            }
        }
        
        public static string ライセンス設定 {
            get {
                return ResourceManager.GetString("ライセンス設定", resourceCulture);
            }
        }
        
        public static string レコードのフィールド {
            get {
                return ResourceManager.GetString("レコードのフィールド", resourceCulture);
            }
        }
        
        public static string ログディレクトリ {
            get {
                return ResourceManager.GetString("ログディレクトリ", resourceCulture);
            }
        }
        
        public static string ログの年を強制的に指定する {
            get {
                return ResourceManager.GetString("ログの年を強制的に指定する", resourceCulture);
            }
        }
        
        public static string ログファイル収集にsudoが必要 {
            get {
                return ResourceManager.GetString("ログファイル収集にsudoが必要", resourceCulture);
            }
        }
        
        public static string ログ収集タスク詳細 {
            get {
                return ResourceManager.GetString("ログ収集タスク詳細", resourceCulture);
            }
        }
        
        public static string ログ収集方式 {
            get {
                return ResourceManager.GetString("ログ収集方式", resourceCulture);
            }
        }
        
        public static string ログ収集方式help {
            get {
                return ResourceManager.GetString("ログ収集方式help", resourceCulture);
            }
        }
        
        public static string ログ変換に必要なイベントIDのみ抽出する {
            get {
                return ResourceManager.GetString("ログ変換に必要なイベントIDのみ抽出する", resourceCulture);
            }
        }
        
        public static string ログ変換に必要なイベントIDのみ抽出するhelp {
            get {
                return ResourceManager.GetString("ログ変換に必要なイベントIDのみ抽出するhelp", resourceCulture);
            }
        }
        
        public static string 任意指定 {
            get {
                return ResourceManager.GetString("任意指定", resourceCulture);
            }
        }
        
        public static string 作業ディレクトリ {
            get {
                return ResourceManager.GetString("作業ディレクトリ", resourceCulture);
            }
        }
        
        public static string 作業ディレクトリhelp {
            get {
                return ResourceManager.GetString("作業ディレクトリhelp", resourceCulture);
            }
        }
        
        public static string 入力データの時刻とGMTとの時差 {
            get {
                return ResourceManager.GetString("入力データの時刻とGMTとの時差", resourceCulture);
            }
        }
        
        public static string 入力データの時刻をローカル時刻に変換する {
            get {
                return ResourceManager.GetString("入力データの時刻をローカル時刻に変換する", resourceCulture);
            }
        }
        
        public static string 入力ファイルにヘッダーを含む {
            get {
                return ResourceManager.GetString("入力ファイルにヘッダーを含む", resourceCulture);
            }
        }
        
        public static string 入力ファイルにヘッダーを含むhelp {
            get {
                return ResourceManager.GetString("入力ファイルにヘッダーを含むhelp", resourceCulture);
            }
        }
        
        public static string 入力ファイル名 {
            get {
                return ResourceManager.GetString("入力ファイル名", resourceCulture);
            }
        }
        
        public static string 公開鍵認証 {
            get {
                return ResourceManager.GetString("公開鍵認証", resourceCulture);
            }
        }
        
        public static string 共通アカウントを使用する {
            get {
                return ResourceManager.GetString("共通アカウントを使用する", resourceCulture);
            }
        }
        
        public static string 初期セットアップ {
            get {
                return ResourceManager.GetString("初期セットアップ", resourceCulture);
            }
        }
        
        public static string 削除しない {
            get {
                return ResourceManager.GetString("削除しない", resourceCulture);
            }
        }
        
        public static string 削除する {
            get {
                return ResourceManager.GetString("削除する", resourceCulture);
            }
        }
        
        public static string 区切り文字 {
            get {
                return ResourceManager.GetString("区切り文字", resourceCulture);
            }
        }
        
        public static string 区切り文字help {
            get {
                return ResourceManager.GetString("区切り文字help", resourceCulture);
            }
        }
        
        public static string 収集したファイルを削除する {
            get {
                return ResourceManager.GetString("収集したファイルを削除する", resourceCulture);
            }
        }
        
        public static string 対象サーバから収集 {
            get {
                return ResourceManager.GetString("対象サーバから収集", resourceCulture);
            }
        }
        
        public static string 対象サーバにSCP接続して収集 {
            get {
                return ResourceManager.GetString("対象サーバにSCP接続して収集", resourceCulture);
            }
        }
        
        public static string 対象サーバのイベントログを収集 {
            get {
                return ResourceManager.GetString("対象サーバのイベントログを収集", resourceCulture);
            }
        }
        
        public static string 対象サーバの共有フォルダーから収集 {
            get {
                return ResourceManager.GetString("対象サーバの共有フォルダーから収集", resourceCulture);
            }
        }
        
        public static string 対象サーバ上でイベントログをバックアップする {
            get {
                return ResourceManager.GetString("対象サーバ上でイベントログをバックアップする", resourceCulture);
            }
        }
        
        public static string 引数 {
            get {
                return ResourceManager.GetString("引数", resourceCulture);
            }
        }
        
        public static string 指定した期間後に削除する_日単位_ {
            get {
                return ResourceManager.GetString("指定した期間後に削除する_日単位_", resourceCulture);
            }
        }
        
        public static string 数値タイプ {
            get {
                return ResourceManager.GetString("数値タイプ", resourceCulture);
            }
        }
        
        public static string 文字コード {
            get {
                return ResourceManager.GetString("文字コード", resourceCulture);
            }
        }
        
        public static string 日時タイプ {
            get {
                return ResourceManager.GetString("日時タイプ", resourceCulture);
            }
        }
        
        public static string 時刻タイプ {
            get {
                return ResourceManager.GetString("時刻タイプ", resourceCulture);
            }
        }
        
        public static string 時刻のカルチャー {
            get {
                return ResourceManager.GetString("時刻のカルチャー", resourceCulture);
            }
        }
        
        public static string 時刻フォーマット {
            get {
                return ResourceManager.GetString("時刻フォーマット", resourceCulture);
            }
        }
        
        public static string 時刻フォーマットhelp {
            get {
                return ResourceManager.GetString("時刻フォーマットhelp", resourceCulture);
            }
        }
        
        public static string 時刻フォーマットを指定する {
            get {
                return ResourceManager.GetString("時刻フォーマットを指定する", resourceCulture);
            }
        }
        
        public static string 標準テンプレート {
            get {
                return ResourceManager.GetString("標準テンプレート", resourceCulture);
            }
        }
        
        public static string 正規表現による抽出 {
            get {
                return ResourceManager.GetString("正規表現による抽出", resourceCulture);
            }
        }
        
        public static string 正規表現文字列 {
            get {
                return ResourceManager.GetString("正規表現文字列", resourceCulture);
            }
        }
        
        public static string 現在時刻 {
            get {
                return ResourceManager.GetString("現在時刻", resourceCulture);
            }
        }
        
        public static string 秘密鍵パスフレーズ {
            get {
                return ResourceManager.GetString("秘密鍵パスフレーズ", resourceCulture);
            }
        }
        
        public static string 秘密鍵ファイルパス {
            get {
                return ResourceManager.GetString("秘密鍵ファイルパス", resourceCulture);
            }
        }
        
        public static string 空の詳細項目を出力しない {
            get {
                return ResourceManager.GetString("空の詳細項目を出力しない", resourceCulture);
            }
        }
        
        public static string 行を出力しない {
            get {
                return ResourceManager.GetString("行を出力しない", resourceCulture);
            }
        }
        
        public static string 行全体 {
            get {
                return ResourceManager.GetString("行全体", resourceCulture);
            }
        }
        
        public static string 行数 {
            get {
                return ResourceManager.GetString("行数", resourceCulture);
            }
        }
        
        public static string 詳細キー {
            get {
                return ResourceManager.GetString("詳細キー", resourceCulture);
            }
        }
        
        public static string 詳細キータイプ一覧 {
            get {
                return ResourceManager.GetString("詳細キータイプ一覧", resourceCulture);
            }
        }
        
        public static string 詳細キータイプ有効化 {
            get {
                return ResourceManager.GetString("詳細キータイプ有効化", resourceCulture);
            }
        }
        
        public static string 詳細キータイプ設定 {
            get {
                return ResourceManager.GetString("詳細キータイプ設定", resourceCulture);
            }
        }
        
        public static string 詳細キーリスト {
            get {
                return ResourceManager.GetString("詳細キーリスト", resourceCulture);
            }
        }
        
        public static string 詳細グループ一覧 {
            get {
                return ResourceManager.GetString("詳細グループ一覧", resourceCulture);
            }
        }
        
        public static string 詳細グループ名 {
            get {
                return ResourceManager.GetString("詳細グループ名", resourceCulture);
            }
        }
        
        public static string 詳細グループ設定 {
            get {
                return ResourceManager.GetString("詳細グループ設定", resourceCulture);
            }
        }
        
        public static string 詳細フィールドの総数 {
            get {
                return ResourceManager.GetString("詳細フィールドの総数", resourceCulture);
            }
        }
        
        public static string 詳細値 {
            get {
                return ResourceManager.GetString("詳細値", resourceCulture);
            }
        }
        
        public static string 詳細設定 {
            get {
                return ResourceManager.GetString("詳細設定", resourceCulture);
            }
        }
        
        public static string 認証方式 {
            get {
                return ResourceManager.GetString("認証方式", resourceCulture);
            }
        }
        
        public static string 警告のしきい値_MB_ {
            get {
                return ResourceManager.GetString("警告のしきい値_MB_", resourceCulture);
            }
        }
        
        public static string 警告を発しエラー行をスキップする {
            get {
                return ResourceManager.GetString("警告を発しエラー行をスキップする", resourceCulture);
            }
        }
        
        public static string 重複する行を1行にマージする {
            get {
                return ResourceManager.GetString("重複する行を1行にマージする", resourceCulture);
            }
        }
    }
}
