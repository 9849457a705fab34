/*
 * Carries the server information from ExecuteGetInfo back to the caller of
 * OracleAuditorSt.GetInfo. It is a DataContract whose properties are all DataMembers, so all nine
 * values travel when the object is serialized. Each is a plain string with no default, so a value
 * the producer leaves unset stays null. Values such as the version, character set and time zone
 * are passed as text and are not checked here.
 */
using System.Runtime.Serialization;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Common
{

    /// <summary>
    /// 取得情報
    /// </summary>
    [DataContract]
    public class ResultGetInfo
    {
        /// <summary>
        /// 稼働OSバージョン
        /// </summary>
        [DataMember]
        public string OsVer
        {
            get;
            set;
        }
        /// <summary>
        /// DBのバージョン
        /// </summary>
        [DataMember]
        public string DbVer
        {
            get;
            set;
        }
        /// <summary>
        /// auditの設定値
        /// </summary>
        [DataMember]
        public string AuditType
        {
            get;
            set;
        }
        /// <summary>
        /// 文字コード
        /// </summary>
        [DataMember]
        public string CharacterSet
        {
            get;
            set;
        }
        /// <summary>
        /// Sysdateの時刻情報
        /// </summary>
        [DataMember]
        public string TimeZone
        {
            get;
            set;
        }
        /// <summary>
        /// OracleのDBプロバイダーメーカー名称
        /// </summary>
        [DataMember]
        public string ProviderName
        {
            get;
            set;
        }
        /// <summary>
        /// 監査ログの出力先ディレクトリ
        /// </summary>
        [DataMember]
        public string AuditDir
        {
            get;
            set;
        }

        /// <summary>
        /// OracleGUID
        /// </summary>
        [DataMember]
        public string OracleGUID
        {
            get;
            set;
        }

        /// <summary>
        /// OracleDBID
        /// </summary>
        [DataMember]
        public string OracleDBID
        {
            get;
            set;
        }
    }
}
