/*
 * Builds an OracleAuditorParam from separate connection and container settings, runs
 * ExecuteGetInfo with it and returns its ResultGetInfo. The values are copied one to one, with two
 * exceptions. The connection pool flag is always off, and DbName is derived by
 * DbContainerSt.GetDbName from the instance name, the CDB flag and the PDB name.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Execute;

namespace ALog.Domain.LogTargets.Oracle.Auditor
{
    /// <summary>
    /// OracleAuditorStクラス
    /// </summary>
    public class OracleAuditorSt
    {
        /// <summary>
        ///  Oracle情報取得処理
        /// </summary>
        /// <param name="server">Oracleの接続先サーバ名</param>
        /// <param name="instance">Oracleのインスタンス名</param>
        /// <param name="isRac">OracleのRACインスタンスかどうかの設定</param>
        /// <param name="racservicename">OracleのRACサービス名</param>
        /// <param name="user">Oracleのログインユーザ</param>
        /// <param name="password">Oracleのログインパスワード</param>
        /// <param name="port">Oracleのポート番号</param>
        /// <param name="connStr">Oracleの接続文字列</param>
        /// <param name="usesConnStr">Oracleの接続文字列を使用する設定</param>
        /// <param name="traceOutType">ログの出力先種別</param>
        /// <param name="isCDB">CDB管理</param>
        /// <param name="pdbName">PDB名</param>
        /// <returns>実行結果、情報取得結果がInfoとして格納される</returns>
        public static ResultGetInfo GetInfo(string server, string instance, bool isRac, string racservicename, 
            string user, string password, string port, string connStr, bool usesConnStr, TRACE_OUT_TYPE traceOutType, 
            bool isCDB, string pdbName)
        {
            // ExecuteGetInfo receives only this object, so every setting it needs must be filled
            // here; nothing touches the database before Execute.
            var param = new OracleAuditorParam
                            {
                                ServerName = server,
                                InstanceName = instance,
                                IsRac = isRac,
                                RacServiceName =  racservicename,
                                OracleUser = user,
                                OraclePW = password,
                                OraclePortNo = port,
                                ConnectionStr = connStr,
                                IsEnableConnectionStr = usesConnStr,
                                TraceOutType = traceOutType,                                
                                IsEnableOleDbConnectionPool = false,
                                IsCDB = isCDB,
                                PdbName = pdbName,
                                DbName = DbContainerSt.GetDbName(instance, isCDB, pdbName),
                            };
            // The result object comes straight from Execute and is returned unchanged.
            var executeAudit = new ExecuteGetInfo(param);
            return executeAudit.Execute();
        }
    }
}
