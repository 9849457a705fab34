/*
 * Settings and working values shared by the Oracle auditor classes: the connection settings
 * DbSupprt reads, the audit choices, the trace output place, the filters, the FTP settings used
 * for a UNIX server, and the DBID and GUID found for a container database.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;

namespace ALog.Domain.LogTargets.Oracle.Auditor
{
    public class OracleAuditorParam : IOracleConnectParam
    {
        // 接続情報
        public IInternalLog mLogger { get; set; } = InternalLog.GetLogger();
        public string ServerName { get; set; }
        public string InstanceName { get; set; }
        public bool IsRac { get; set; }
        public string RacServiceName { get; set; }
        public bool IsEnableConnectionStr { get; set; }
        public string ConnectionStr { get; set; }
        public string OraclePortNo { get; set; }
        public string OracleUser { get; set; }
        public string OraclePW { get; set; }
        public bool IsEnableOleDbConnectionPool { get; set; }
        public bool IsCDB { get; set; }
        public string PdbName { get; set; }
        public string DbName { get; set; }

        // 対象サーバ
        public string DBVersion;
        public OS_TYPE OSType;
        public Account Account;
        public string DBID;
        public string GUID;

        // 監査設定
        public ManualAuditMode Manual;
        public bool IsEnable;
        public bool isCreateAuditSetting;
        public bool UpdatesEventLogConfiguration;
        public TRACE_OUT_TYPE TraceOutType;
        public bool IsEnableAuditSelect;
        public bool IsEnableAuditInsert;
        public bool IsEnableAuditUpdate;
        public bool IsEnableAuditDelete;
        public bool IsEnableAuditLogon;
        public bool IsEnableAuditLogoff;
        public bool IsEnableAdminLog;
        public bool IsEnableSysdbaLog;
        public bool IsEnableRawSql;
        public bool IsEnableAplicationLog;
        public SchemaFilter schemaFilter = new SchemaFilter();
        public UserFilter userFilter = new UserFilter();

        // 出力先
        public string TraceOutPath;
        public string TraceOutPath_Local;

        // UNIXサーバ上の出力先へのFTP接続
        public FtpInfoAudit ftpinfo;
        public int mFtpRetryMax = 300;
    }
}
