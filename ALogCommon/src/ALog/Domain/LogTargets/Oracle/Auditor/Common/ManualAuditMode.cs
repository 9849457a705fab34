namespace ALog.Domain.LogTargets.Oracle.Auditor.Common
{
    /// <summary>
    /// 監査設定_手動監査モード
    /// </summary>
    public enum ManualAuditMode : uint //< unsigned int:32
    {
        Auto = 0,               //!< 自動監査
        Manual,                 //!< 手動監査
        ManualObjectAudit,      //!< [暫定]オブジェクト監査手動設定
    }

    public static class OraAuditConst
    {
        #region Undefined
        // 監視対象のOracleのバージョンが10.2以降である場合、10.2.0.4のbugを加味した上で対応。
        // これ以外の場合は8.x~10.1用のxml書式ファイルが呼ばれる。
        // 参考: Oracle Database Security guide 10g Release 10.2 のbug no.6463552, 6506155.6740847, 7128926
        // 上記導入に伴い使うが、未実装のバージョン用なのでバージョン番号のみ。
        public const string audit_XML_ver = "10.2.0.4.7"; //!< 基本情報ファイルのXML version属性
        public const string DBVER_11_1_0_6 = "11.1.0.6";     //!< DBバージョン11.1.0.6
        #endregion Undefined

        #region SettingFile LogMessage 定義
        // フィルタリング情報
        public const string FILTER_PERMIT = "Permit"; //!< Permit
        public const string FILTER_DENY = "deny";     //!< deny

        public const string STR_NODE_TARGET_LIST = "TargetList"; //!<ターゲットリストタグ

        // ターゲットDB情報格納ノード, 属性
        public const string STR_NODE_TARTGET_DB = "TargetDB"; //!<ターゲットDBノード

        public const string STR_NODE_ACCOUNT = "Account"; //!<アカウントノード

        public const string STR_DB_TYPE_LOWER_ORACLE = "oracle"; //!< S_DBTYPE: oracle
        public const string STR_DB_TYPE_LOWER_ORCL = "orcl";     //!< S_DBTYPE: orcl
        public const string STR_BOOL_LOWER_TRUE = "true";        //!<true
        #endregion SettingFile LogMessage 定義
        #region CTRL定義
        public const string AUDIT_FILR_DEST_DEFAULT_WINDOWS = ""; //!< audit_file_destデフォルト(Windows)
        public const string AUDIT_FILR_DEST_DEFAULT_UNIX = ""; //!< audit_file_destデフォルト(Unix)
        public const string STR_TRIGGER_NAME = "ALOGORCL_TRIGGER"; //!<トリガ名
        public const int APP_RESULT_TRUE = 0;   //!<テスト結果OK
        public const int APP_RESULT_FALSE = 1;  //!<テスト結果NG
        public const string ORA_ERROR_CODE = "ORA-"; //!<オラクルのエラーコード。errrep.logのエラーメッセージに出ていた
        public const int ORA_ERROR_CODE_LENGTH = 9; //!<オラクルのエラーコードの長さ
        public const string SES_FLD_NAME = "[SES]"; //!<セッションのフォルダ名
        public const string ORA_PRIVES_CREATE_SESSION = "CREATE SESSION"; //!<付けるべき監査権限:[CREATE SESSION]
        public const string ORA_PRIVES_AUDIT_SYSTEM = "AUDIT SYSTEM"; //!<付けるべき監査権限:[AUDIT SYSTEM]
        public const string ORA_PRIVES_AUDIT_ANY = "AUDIT ANY"; //!<付けるべき監査権限:[AUDIT ANY]
        public const string ORA_PRIVES_ALTER_SYSTEM = "ALTER SYSTEM";  //!<付けるべき監査権限:[ALTER SYSTEM]
        public const string ORA_PRIVES_SELECT_ANY_DICTIONARY = "SELECT ANY DICTIONARY"; //!<付けるべき監査権限:[SELECT ANY DICTIONARY]
        public const string ORA_PRIVES_ADMINISTER_DATABASE_TRIGGER = "ADMINISTER DATABASE TRIGGER"; //!<付けるべき監査権限:[ADMINISTER DATABASE TRIGGER]
        public const string ORA_PRIVES_CREATE_ANY_TRIGGER = "CREATE ANY TRIGGER"; //!<付けるべき監査権限:[CREATE ANY TRIGGER]
        public const string ORA_PRIVES_SELECT_ANY_TABLE = "SELECT ANY TABLE"; //!<付けるべき監査権限:[SELECT ANY TABLE]
        public const string ORA_PRIVES_DROP_ANY_TRIGGER = "DROP ANY TRIGGER"; //!<付けるべき監査権限:[DROP ANY TRIGGER]
        public const string ORA_PRIVES_CREATE_ANY_DIRECTORY = "CREATE ANY DIRECTORY"; //!<付けるべき監査権限:[CREATE ANY DIRECTORY]
        public const string ORA_PRIVES_DROP_ANY_DIRECTORY = "DROP ANY DIRECTORY"; //!<付けるべき監査権限:[DROP ANY DIRECTORY]
        public const string DIR_OBJ_NAME_TRACE = "ALOG_TRACE_DIR"; //!<トレースファイル用ディレクトリオブジェクト名
        public const string DIR_OBJ_NAME_SES = "ALOG_SES_DIR"; //!<セッションファイル用ディレクトリオブジェクト名
        public const string DIR_OBJ_NAME_CHK = "ALOG_CHK_DIR"; //!<確認ファイル用ディレクトリオブジェクト名
        public const string FILE_NAME_CHK = "ALOG_CHK_FILE.txt"; //!<確認ファイル名
        public const string LEVEL_ERROR = "ERROR"; //!<Message Level
        public const string LEVEL_CAUTION = "CAUTION"; //!<Message Level
        public const string LEVEL_INFOMATION = "INFOMATION"; //!<Message Level
        public const string LOG_MARK = "AED-"; //!<AlogErrorDecoderと共通のLog Header
        public const string DB_VERSION = "NLS_RDBMS_VERSION"; //!<データベースVersion情報取得用パラメータ
        public const string CHARACTERSET = "NLS_CHARACTERSET";  //!<データベースキャラクタセット取得用パラメータ
        public const string OS_VERSION = "PLATFORM_NAME"; //!<使用OSのVersion取得用パラメータ
        public const string DB_TIME_ZONE = "SESSION_TIMEZONE";  //!<データベースのタイムゾーン取得用パラメータ
        public const string DB_AUDIT_TRAIL = "AUDIT_TRAIL_TYPE"; //!<DB監査方式取得用パラメータ
        public const string OS_TYPE_WIN = "windows"; //!< WINDOWS OS パス形式取得用
        public const string OS_TYPE_WIN2 = "win"; //!< WINDOWS OS パス形式取得用
        public const string OS_TYPE_SOLARIS = "solaris"; //!< SOLARIS OS パス形式取得用
        public const string OS_TYPE_SOLARIS2 = "sola"; //!< SOLARIS OS パス形式取得用
        public const int RETRY_NUM_WINDIR_OPERATION = 5; //!< Windowsディレクトリ作成、削除失敗時のリトライ回数
        #endregion CTRL定義
    }
}
