/*
 * Wraps one ODP.NET connection and at most one transaction per instance. _connect builds the
 * connection string from a host:port/service value or a TNS alias and opens it. The _execute
 * methods run SQL on that connection after removing a trailing semicolon, and disconnect or
 * finalize closes it. beginTransaction needs an open connection; commit and rollback act on the
 * stored transaction and then forget it.
 */
using System;
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;

namespace ALog.Domain.Common.Data.Oracle
{
    public class OdpConnect : IConnect
    {
        /// <summary>
        /// Created once by _connect and reused until disconnect clears it.
        /// </summary>
        private OracleConnection _con = null;
        /// <summary>
        /// Set by beginTransaction and cleared after every commit or rollback attempt.
        /// </summary>
        private OracleTransaction _trn = null;

        private readonly IInternalLog _mLogger = null;

        public OdpConnect(IInternalLog logger)
        {
            this._mLogger = logger;
        }

        private static string TrimTrailingSemicolon(string sql)
        {
            // Only the last character is removed, so "SELECT 1 FROM dual;" becomes "SELECT 1 FROM
            // dual", because Oracle rejects a single statement that ends in a semicolon; "a;;"
            // keeps one semicolon.
            if (sql.LastIndexOf(";", StringComparison.Ordinal) == (sql.Length - 1))
            {
                return sql.Substring(0, sql.Length - 1);
            }
            return sql;
        }

        #region キー操作
        /// <summary> DB接続 </summary>
        /// <param name="dsn">ODBC DSN</param>
        /// <param name="userId">ログインユーザー</param>
        /// <param name="password">ログインパスワード</param>
        /// <param name="timeoutSeconds">タイムアウト秒（設定なしの場合は-1、-99を指定）</param>
        /// <param name="databaseName">データベース名（ODBC接続以外は無効）</param>
        /// <param name="isEnableOleDbConnectionPool">OLE DBコネクションプールの利用有無（ODBC接続時は無効）</param>
        public override void _connect(string dsn, string databaseName, string userId, string password, int timeoutSeconds, bool isEnableOleDbConnectionPool)
        {
            try
            {
                // An existing connection object is not rebuilt, so new arguments are ignored;
                // opening it again when it is already open throws, and that error is logged and
                // rethrown.
                if (this._con == null)
                {
                    var builder = new OracleConnectionStringBuilder();
                    builder.Add("User Id", userId);
                    builder.Add("Password", password);
                    builder.Add("Data Source", this.ConvertConnectString(dsn));

                    // The name is compared in upper case, so "sys" or "Sys" also connects with
                    // SYSDBA privilege.
                    if (userId.ToUpper().Equals("SYS", StringComparison.Ordinal))
                    {
                        builder.Add("DBA Privilege", Privilege.SYSDBA.ToString());
                    }

                    builder.Add("Persist Security Info", "False");

                    _mLogger.Info($"IsEnableOleDbConnectionPool = {isEnableOleDbConnectionPool}");

                    builder.Add("Pooling", isEnableOleDbConnectionPool);
                    _con = new OracleConnection(builder.ConnectionString);
                }
            }
            catch (Exception e)
            {
                // A build failure is logged and rethrown, so no connection is opened.
                this._mLogger.LogMessage(MessageID.ACV_E_4008, e);
                throw;
            }

            try
            {
                this._con?.Open();
            }
            catch (Exception e)
            {
                this._mLogger.LogMessage(MessageID.ACV_E_4003, e);
                throw;
            }
        }

        /// <summary>
        /// SQLファイルの複数行実行(読込み結果セット対応)
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="timeoutSeconds">タイムアウト秒（設定なしの場合は-1）</param>
        /// <returns>データリーダー</returns>
        public override DbDataReader _executeSqlReader(string sql, int timeoutSeconds)
        {
            sql = TrimTrailingSemicolon(sql);
            using (var com = new OracleCommand(sql, this._con))
            {
                // A timeout of -1 or lower keeps the provider default; 0 is passed on and means no
                // limit.
                if (timeoutSeconds > -1)
                {
                    com.CommandTimeout = timeoutSeconds;
                }

                // The reader is returned open, and the caller must dispose it.
                return com.ExecuteReader();  // コネクションは明示的に閉じる
            }
        }

        #endregion

        #region SQL操作
        /// <summary> SELET文実行 </summary>
        /// <param name="sql">SQL</param>
        /// <param name="timeoutSeconds">タイムアウト秒</param>
        /// <returns>データテーブル</returns>
        public override DataTable _executeSql(string sql, int timeoutSeconds)
        {
            var dt = new DataTable();
            sql = TrimTrailingSemicolon(sql);
            using (var com = new OracleCommand(sql, this._con))
            {
                if (timeoutSeconds > -1)
                {
                    com.CommandTimeout = timeoutSeconds;
                }

                using (var sda = new OracleDataAdapter(com))
                {
                    // Fill opens the connection itself if it is closed and closes it again
                    // afterwards.
                    sda.Fill(dt);
                }
            }
            return dt;
        }

        /// <summary> INSERT文やUPDATE文など </summary>
        /// <param name="sql">SQL</param>
        /// <param name="timeoutSeconds">タイムアウト秒（設定なしの場合は-1）</param>
        public override void _executeSqlNon(string sql, int timeoutSeconds)
        {
            sql = TrimTrailingSemicolon(sql);
            using (var com = new OracleCommand(sql, this._con))
            {
                if (timeoutSeconds > -1)
                {
                    com.CommandTimeout = timeoutSeconds;
                }

                com.ExecuteNonQuery();
            }
        }
        #endregion

        #region 切断
        /// <summary>DB切断</summary>
        public override void disconnect()
        {
            if (this._con != null)
            {
                // An open connection is closed and disposed; in any other state it is disposed and
                // the reference cleared, so the next _connect builds a new one.
                if (this._con.State == ConnectionState.Open)
                {
                    try
                    {
                        this._con.Close();
                    }
                    catch (Exception e)
                    {
                        this._mLogger.LogMessage(MessageID.ACV_E_4010, e);
                        throw;
                    }
                    finally
                    {
                        this._con.Dispose();
                    }
                }
                else
                {
                    this._con.Dispose();
                }
                this._con = null;
            }
        }
        #endregion

        public override void beginTransaction()
        {
            // Needs an open _con: a null or closed connection makes this call throw.
            this._trn = this._con.BeginTransaction();
        }

        public override void commitTransaction()
        {
            try
            {
                // With no stored transaction this does nothing. The finally block clears _trn even
                // when Commit fails, so a failed commit cannot be retried or rolled back through
                // this object.
                this._trn?.Commit();
            }
            catch (Exception e)
            {
                this._mLogger.LogMessage(MessageID.ACV_E_4012, e);
                throw;
            }
            finally
            {
                this._trn = null;
            }
        }

        public override void rollbackTransaction()
        {
            try
            {
                // As with commit, no transaction means nothing happens, and _trn is cleared
                // whether or not Rollback succeeds.
                this._trn?.Rollback();
            }
            catch (Exception e)
            {
                this._mLogger.LogMessage(MessageID.ACV_E_4013, e);
                throw;
            }
            finally
            {
                this._trn = null;
            }
        }

        public override void finalize()
        {
            // Only disconnects; a pending transaction in _trn is neither committed nor rolled back
            // here.
            this.disconnect();
        }

        #region "private function"
        /// <summary>
        /// フォーマット作成
        /// </summary>
        private string ConvertConnectString(string dns)
        {
            var connectstr = "";
            var tnsname = "";
            string[] tns = null;
            // Examples: "dbhost:1521/ORCLPDB" becomes a TCP descriptor with HOST=dbhost, PORT=1521
            // and SERVICE_NAME=ORCLPDB. "ORCL" is passed through as a TNS alias. A value with only
            // one of ':' and '/' leaves the result empty, and an empty dsn gives null.
            if (getDsnParam(dns, ref tns, ref tnsname))
            {
                if (tns != null)
                {
                    connectstr = "(DESCRIPTION = (ADDRESS_LIST = (ADDRESS = (PROTOCOL = TCP)(HOST = "
                                  + tns[0] + ")(PORT = " + tns[1] + ")))"
                                  + "(CONNECT_DATA = (SERVICE_NAME = " + tns[2] + ")))";
                }
                else
                {
                    if (!string.IsNullOrEmpty(tnsname))
                    {
                        connectstr = tnsname;
                    }
                    else
                    {
                        connectstr = null;
                    }
                }
            }

            return connectstr;
        }

        // DSNパラメータ分割可否判定
        // dsn = 接続文字列
        // param tns = 分割結果格納（返却用）
        // return 分割の良否
        private bool getDsnParam(string dsn, ref string[] tns, ref string tnsname)
        {
            var rtn = false;    // 分割の良否
            // Splits at the first ':' and the first '/', so the ':' must come before the '/'. For
            // "dbhost:1521/ORCLPDB", ':' is at 6 and '/' at 11, so the port starts at 7 with
            // length 11-1-6=4, which gives "1521".
            if (dsn.Contains(":") && dsn.Contains("/"))
            {
                // :と/は両方ともDSN文字列に含まれる場合はDSNを分割する
                string host = dsn.Substring(0, dsn.IndexOf(":", StringComparison.Ordinal));
                string port = dsn.Substring(dsn.IndexOf(":", StringComparison.Ordinal) + 1, dsn.IndexOf("/", StringComparison.Ordinal) - 1 - dsn.IndexOf(":", StringComparison.Ordinal));
                string serviceName = dsn.Substring(dsn.IndexOf("/", StringComparison.Ordinal) + 1);
                tns = new string[3];
                tns[0] = host;
                tns[1] = port;
                tns[2] = serviceName;
                rtn = true;
            }
            else if (!dsn.Contains(":") && !dsn.Contains("/"))
            {
                // :と/共に無しでDSN文字列に含まれない場合はtnsnameのみに登録
                tnsname = dsn;
                rtn = true;
            }
            return rtn;
        }
        #endregion
    }
}
