/*
 * Runs SQL on one Oracle database for the log target. The connection settings come from an
 * IOracleConnectParam; connect opens an ODP.NET connection (dbIf) to the connection string when
 * it is enabled, else to server:port/service, where the service is the RAC service name or the
 * instance name. Statements run in auto-commit unless dbIf holds a transaction; commit and
 * rollback end that transaction.
 */
using System.Data;
using System.Data.Common;

namespace ALog.Domain.Common.Data.Oracle
{
    public class DbSupprt
    {
        /// <summary>Oracle listener port used when the settings name none.</summary>
        private const string DefaultPortNo = "1521";

        /// <summary>No command timeout: the provider default applies.</summary>
        private const int NoTimeout = -1;

        private readonly IOracleConnectParam mParam;

        /// <summary>The connection kind in use.</summary>
        public IConnect dbIf;

        public DbSupprt(IOracleConnectParam param, IInternalLog logger)
        {
            this.mParam = param;
            this.dbIf = new OdpConnect(logger);
        }

        public DbSupprt(string serverName, string instanceName, bool isRac, string racServiceName,
            bool isEnableConnectionStr, string connectionStr, string oraclePortNo, string oracleUser, string oraclePW,
            bool isCDB, string pdbName, string dbName, IInternalLog logger)
            : this(new DbSupportParam
            {
                mLogger = logger,
                ServerName = serverName,
                InstanceName = instanceName,
                IsRac = isRac,
                RacServiceName = racServiceName,
                IsEnableConnectionStr = isEnableConnectionStr,
                ConnectionStr = connectionStr,
                OraclePortNo = oraclePortNo,
                OracleUser = oracleUser,
                OraclePW = oraclePW,
                IsCDB = isCDB,
                PdbName = pdbName,
                DbName = dbName,
            }, logger)
        {
        }

        /// <summary>DB接続</summary>
        public void connect()
        {
            this.dbIf._connect(this.GetDsn(), this.mParam.DbName, this.mParam.OracleUser, this.mParam.OraclePW,
                NoTimeout, this.mParam.IsEnableOleDbConnectionPool);
        }

        /// <summary>DB切断</summary>
        public void disconnect()
        {
            this.dbIf.disconnect();
        }

        public void commit()
        {
            this.dbIf.commitTransaction();
        }

        public void rollback()
        {
            this.dbIf.rollbackTransaction();
        }

        /// <summary>SELECT文を実行し、結果を表で返す</summary>
        public DataTable excuteQuery(string sql)
        {
            return this.dbIf._executeSql(sql, NoTimeout);
        }

        /// <summary>SELECT文を実行し、開いたリーダーを返す（呼び出し元が閉じる）</summary>
        public DbDataReader excuteQueryReader(string sql)
        {
            return this.dbIf._executeSqlReader(sql, NoTimeout);
        }

        /// <summary>結果を返さないSQLを実行する</summary>
        public void excuteNonQuery(string sql)
        {
            this.dbIf._executeSqlNon(sql, NoTimeout);
        }

        /// <summary>
        /// セッションのコンテナを切り替える。名前は識別子なので引用符付き識別子として渡す。
        /// </summary>
        public void AlterSession(string containerName)
        {
            this.excuteNonQuery("ALTER SESSION SET CONTAINER = \"" + containerName.Replace("\"", "\"\"") + "\"");
        }

        /// <summary>host:port/service か、接続文字列を使う設定のときはその接続文字列</summary>
        private string GetDsn()
        {
            if (this.mParam.IsEnableConnectionStr)
            {
                return this.mParam.ConnectionStr;
            }

            string port = string.IsNullOrEmpty(this.mParam.OraclePortNo) ? DefaultPortNo : this.mParam.OraclePortNo;
            string service = this.mParam.IsRac ? this.mParam.RacServiceName : this.mParam.InstanceName;
            return this.mParam.ServerName + ":" + port + "/" + service;
        }
    }
}
