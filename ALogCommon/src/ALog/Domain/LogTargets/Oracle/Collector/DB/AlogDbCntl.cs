/*
 * Runs the SQL that the Oracle collector needs through the shared DbSupprt helper: server clock,
 * instance number, SYSTEM tablespace size, session and process lists, pluggable database list,
 * container switch, and reading and deleting rows of SYS.AUD$. Every statement is built as a
 * string and passed to mDbSupprt, which returns a DataTable or a DbDataReader, or runs it with no
 * result. The IsRac and InstanceName values of the IOracleConnectParam given at construction
 * decide the views. A single instance uses the v$ views; a cluster uses the gv$ views narrowed to
 * one instance. Audit rows are read in a window between two SeekInfo timestamps, and deletion
 * removes every row older than a given time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ALog.Domain.Common;
using ALog.Domain.Common.Data.Oracle;
using System.Data.Common;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;

namespace ALog.Domain.LogTargets.Oracle.Collector.DB
{
    public class AlogDbCntl
    {
        /// <summary>
        /// Public so that AlogLogcutdb can inspect its dbIf and tell which connection type is in
        /// use.
        /// </summary>
        public DbSupprt mDbSupprt;
        private IOracleConnectParam mParam;
        public List<PdbInfo> pdblist = new List<PdbInfo>();

        public AlogDbCntl(IOracleConnectParam param, DbSupprt dbSupprt)
        {
            mParam = param;
            mDbSupprt = dbSupprt;
        }

        /// <summary>
        /// SQL文字列リテラル用にシングルクオートをエスケープする
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            // Doubling each single quote keeps a value inside an SQL quoted literal, so O'HARA
            // becomes O''HARA; a null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// DBサーバからシステム時刻情報を取得する
        /// </summary>
        /// <returns>システム時刻情報</returns>
        public DateTime GetServerTime()
        {
            // SELECT from DUAL yields exactly one row, so Rows[0] is read without a check; the
            // value is the database server's clock, not the client's.
            var sql = @"SELECT TO_CHAR(SYSDATE,'YYYY.MM.DD hh24:mi:ss') FROM DUAL";
            DataTable dataTable = mDbSupprt.excuteQuery(sql);
            // The server writes the time with a 24-hour hh24 pattern, which HH matches; the colons
            // are escaped so the current culture's time separator is not substituted for them.
            return DateTime.ParseExact(dataTable.Rows[0].ItemArray[0].ToString(),"yyyy.MM.dd HH\\:mm\\:ss",null);
        }

        public string GetInstanceNo(string instanceName)
        {
            // Matches the instance by name and by the host the current session is on, both
            // case-insensitive, so on a cluster it picks the row for this node. The number is
            // returned as text; a null instanceName throws at ToLower, and no matching row throws
            // at Rows[0].
            var sql = @"select INSTANCE_NUMBER from gv$instance where lower(Host_Name) = lower(SYS_CONTEXT('USERENV','SERVER_HOST')) and lower(Instance_Name) = '" + EscapeLiteral(instanceName.ToLower()) + "';";

            var dataTable = mDbSupprt.excuteQuery(sql);
            return dataTable.Rows[0].ItemArray[0].ToString();
        }

        public long GetSystemTableSpaceUseByte()
        {
            var sql = @"SELECT SUM(Bytes) FROM dba_data_files WHERE Tablespace_Name = 'SYSTEM';";

            var dataTable = mDbSupprt.excuteQuery(sql);

            // The cast unboxes the summed NUMBER as a decimal before narrowing it to long; a
            // DBNull or any other boxed type would make the unboxing throw.
            return (long)((decimal)dataTable.Rows[0].ItemArray[0]);
        }

        /// <summary>
        /// Appends one VSessionItem per row to the caller's list instead of replacing it. A
        /// non-null filter is pasted in verbatim after AND as an extra SQL condition. The four SQL
        /// variants differ only in the view name and the tail of the WHERE clause.
        /// </summary>
        public void GetVSession(ref List<VSessionItem> ses, String filter)
        {
            //********************************************************************
            //次のデータベースロールのほか、SELECT_CATALOG_ROLE
            //********************************************************************
            String sql;

            //トランザクション情報取得用SQL文の作成
            if (!mParam.IsRac)
            {
                if (filter == null)
                {
                    // The constant 1 fills the type column. The FM mask writes AUDSID as plain
                    // digits without padding. NVL turns missing values into a single space, and
                    // MODULE falls back to PROGRAM.
                    sql = String.Format(
                            @"SELECT 1,"
                            + @"TO_CHAR(LOGON_TIME,'YYYY.MM.DD hh24:mi:ss'),"
                            + @"TO_CHAR(AUDSID,'FM99999999999999999999999999999999999999'),"
                            + @"NVL(MODULE, NVL(PROGRAM,' ')),"
                            + @"NVL(USERNAME,' '),"
                            + @"NVL(MACHINE,' ') "
                            + @"FROM {0} WHERE AUDSID > 0 {1}"
                         , "v$session", "");
                }
                else
                {
                    String txt = String.Format(@"AND {0}", filter);
                    sql = String.Format(
                            @"SELECT 1,"
                            + @"TO_CHAR(LOGON_TIME,'YYYY.MM.DD hh24:mi:ss'),"
                            + @"TO_CHAR(AUDSID,'FM99999999999999999999999999999999999999'),"
                            + @"NVL(MODULE, NVL(PROGRAM,' ')),"
                            + @"NVL(USERNAME,' '),"
                            + @"NVL(MACHINE,' ') "
                            + @"FROM {0} WHERE AUDSID > 0 {1}"
                         , "v$session", txt);
                }

            }
            else
            {
                if (filter == null)
                {
                    // On a cluster gv$session holds sessions from every instance, so rows are
                    // limited to the inst_id values whose instance_name matches the configured
                    // one, ignoring case.
                    String txt = String.Format(
                        @"AND inst_id IN (SELECT inst_id FROM gv$instance WHERE lower(instance_name) = lower('{0}'))", EscapeLiteral(mParam.InstanceName));

                    sql = String.Format(
                            @"SELECT 1,"
                            + @"TO_CHAR(LOGON_TIME,'YYYY.MM.DD hh24:mi:ss'),"
                            + @"TO_CHAR(AUDSID,'FM99999999999999999999999999999999999999'),"
                            + @"NVL(MODULE, NVL(PROGRAM,' ')),"
                            + @"NVL(USERNAME,' '),"
                            + @"NVL(MACHINE,' ') "
                            + @"FROM {0} WHERE AUDSID > 0 {1}"
                        , "gv$session", txt);
                }
                else
                {
                    String txt = String.Format(
                        @"AND inst_id IN (SELECT inst_id FROM gv$instance WHERE lower(instance_name) = lower('{0}')) AND {1}", 
                        EscapeLiteral(mParam.InstanceName), filter);

                    sql = String.Format(
                            @"SELECT 1,"
                            + @"TO_CHAR(LOGON_TIME,'YYYY.MM.DD hh24:mi:ss'),"
                            + @"TO_CHAR(AUDSID,'FM99999999999999999999999999999999999999'),"
                            + @"NVL(MODULE, NVL(PROGRAM,' ')),"
                            + @"NVL(USERNAME,' '),"
                            + @"NVL(MACHINE,' ') "
                            + @"FROM {0} WHERE AUDSID > 0 {1}"
                        , "gv$session", txt);
                }

            }

            //トランザクション情報取得用SQLの実行
            DataTable data_table = mDbSupprt.excuteQuery(sql);


            //取得したトランザクション情報を配列として格納
            foreach (DataRow row in data_table.Rows)
            {
                VSessionItem item = new VSessionItem();
                // Column 0 is always the constant 1 from the query, so every item gets type 1.
                item.type = int.Parse(row.ItemArray[0].ToString());
                // The logon time stays as text in the same YYYY.MM.DD hh24:mi:ss pattern that
                // GetServerTime parses.
                item.logon_time = row.ItemArray[1].ToString();
                item.audsid = row.ItemArray[2].ToString();
                item.module = row.ItemArray[3].ToString();
                item.username = row.ItemArray[4].ToString();
                item.machine = row.ItemArray[5].ToString();

                ses.Add(item);
            }

        }

        /// <summary>
        /// Returns a new list with one SPID and user name per server process. It reads v$process,
        /// or on a cluster gv$process narrowed to the configured instance, as in GetVSession.
        /// </summary>
        public List<VProcessItem> GetVProcess()
        {
            //********************************************************************
            //次のデータベースロールのほか、SELECT_CATALOG_ROLE
            //********************************************************************
            String sql;

            //トランザクション情報取得用SQL文の作成
            if (!mParam.IsRac)
            {
                sql = String.Format(
                        @"SELECT TO_CHAR(SPID,'FM99999999999999999999999999999999999999'), NVL(USERNAME,' ') FROM {0} WHERE SPID > 0 {1}"
                     , "v$process", "");
            }
            else
            {
                String txt = String.Format(@"AND inst_id IN (SELECT inst_id FROM gv$instance WHERE lower(instance_name) = lower('{0}'))", EscapeLiteral(mParam.InstanceName));
                sql = String.Format(@"SELECT TO_CHAR(SPID,'FM99999999999999999999999999999999999999'), NVL(USERNAME,' ') FROM {0} WHERE SPID > 0 {1}", "gv$process", txt);
            }

            DataTable data_table = mDbSupprt.excuteQuery(sql);
            List<VProcessItem> items = new List<VProcessItem>();

            //取得したトランザクション情報を配列として格納
            foreach (DataRow row in data_table.Rows)
            {
                VProcessItem item = new VProcessItem();
                item.spid = row.ItemArray[0].ToString();
                item.username = row.ItemArray[1].ToString();
                items.Add(item);
            }

            return items;
        }

        #region "PDB"
        /// <summary>
        /// Fills the out parameter with a new list on every call: GUID as hex text, name and id,
        /// for PDB_ID above 2, in PDB_ID order.
        /// </summary>
        public void GetPdbInfo(out List<PdbInfo> pdblist)
        {
            pdblist = new List<PdbInfo>();
            var sql = @"SELECT RAWTOHEX(GUID), PDB_NAME, TO_CHAR(PDB_ID) FROM DBA_PDBS WHERE PDB_ID > 2 ORDER BY PDB_ID";
            var data_table = mDbSupprt.excuteQuery(sql);

            foreach (DataRow row in data_table.Rows)
            {
                var item = new PdbInfo();
                item.guid = row.ItemArray[0].ToString();
                item.name = row.ItemArray[1].ToString();
                item.pid = row.ItemArray[2].ToString();
                pdblist.Add(item);
            }
        }

        #endregion

        #region "Container Switch"
        /// <summary>
        /// コンテナ切り替え
        /// </summary>
        /// <param name="pdbname">PDB名</param>
        public void AlterSesContainer (string pdbname)
        {
            // The name is inserted without quotes, so it must be a plain identifier. Later
            // statements on the same connection run in that container until it is switched again.
            string sql = @"ALTER SESSION SET CONTAINER=" + pdbname + ";";
            mDbSupprt.excuteNonQuery(sql);
        }
        #endregion

        /// <summary>
        /// 監査ログ情報を取得する
        /// </summary>
        /// <param name="instanceNo">Oracleのインスタンス番号</param>
        /// <param name="seekinfo">基準情報</param>
        /// <param name="wkseekinfo">先頭実行のWORKFLAG=0, 監査ログ出力中のWORKFLAG=1</param>
        /// <returns>レコードの関連付け</returns>
        public DbDataReader GetAud(string instanceNo, SeekInfo seekinfo, SeekInfo wkseekinfo)
        {
            // Returns an open reader that the caller owns and must dispose. TRANSLATE maps each of
            // tab, CR, LF and NUL to a single space.
            string sql =
                @"SELECT " + Environment.NewLine +
                @"  SESSIONID as SESSIONID," + Environment.NewLine +
                @"  ENTRYID as ENTRYID," + Environment.NewLine +
                @"  STATEMENT as STATEMENT," + Environment.NewLine +
                // 次の 3 つのフィールドは値に制御文字が含まれている可能性があるため、クエリーで整形しています。
                @"  TRANSLATE(NVL(USERID, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as USERID," + Environment.NewLine +
                @"  TRANSLATE(NVL(USERHOST, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as USERHOST," + Environment.NewLine +
                @"  TRANSLATE(NVL(TERMINAL, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as TERMINAL," + Environment.NewLine +
                @"  NVL(ACTION#,'') as ACTION#," + Environment.NewLine +
                @"  NVL(RETURNCODE, '') as RETURNCODE," + Environment.NewLine +
                @"  TRANSLATE(NVL(OBJ$CREATOR, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as OBJ$CREATOR," + Environment.NewLine +
                @"  TRANSLATE(NVL(OBJ$NAME, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as OBJ$NAME," + Environment.NewLine +
                @"  TRANSLATE(NVL(AUTH$PRIVILEGES, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as AUTH$PRIVILEGES," + Environment.NewLine +
                @"  TRANSLATE(NVL(AUTH$GRANTEE, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as AUTH$GRANTEE," + Environment.NewLine +
                @"  TRANSLATE(NVL(NEW$OWNER, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as NEW$OWNER," + Environment.NewLine +
                @"  TRANSLATE(NVL(NEW$NAME, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as NEW$NAME," + Environment.NewLine +
                @"  TRANSLATE(NVL(SES$ACTIONS, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as SES$ACTIONS," + Environment.NewLine +
                @"  TRANSLATE(NVL(COMMENT$TEXT, ''), CHR(9) || CHR(13) || CHR(10) || CHR(0), '    ') as COMMENT$TEXT," + Environment.NewLine +
                @"  NVL(SPARE1, '') as SPARE1," + Environment.NewLine +
                @"  to_char(cast((from_tz(ntimestamp#,'00:00')at local)as timestamp),'YYYY.MM.DD HH24:MI:SS.FF6') as NTIMESTAMP#," + Environment.NewLine +
                @"  NVL(SCN, '') as SCN," + Environment.NewLine +
                @"  NVL(DBID, '') as DBID," + Environment.NewLine +
                @"  SQLBIND as SQLBIND," + Environment.NewLine +
                @"  SQLTEXT as SQLTEXT" + Environment.NewLine +
                @"FROM SYS.AUD$ " + Environment.NewLine;

            // Rows with seekinfo <= NTIMESTAMP# < wkseekinfo are read. For seekinfo 10:00:00 and
            // wkseekinfo 10:05:00, a row at 10:00:00 is read and one at 10:05:00 is not. The
            // literals have no zone, so SYS_EXTRACT_UTC reads them in the session time zone and
            // converts them to UTC, the zone the SELECT assumes for NTIMESTAMP#.
            sql += String.Format(@"WHERE SYS_EXTRACT_UTC(TIMESTAMP '{0}') > NTIMESTAMP# ", wkseekinfo.timestamp.ToString("yyyy-MM-dd HH:mm:ss")) + Environment.NewLine;

            sql += String.Format(@"  AND SYS_EXTRACT_UTC(TIMESTAMP '{0}') <= NTIMESTAMP# ", seekinfo.timestamp.ToString("yyyy-MM-dd HH:mm:ss")) + Environment.NewLine;

            if (mParam.IsRac)
            {
                // instanceNo is inserted unquoted as a number; GetInstanceNo returns such text.
                sql += String.Format(@"  AND INSTANCE# = {0} ", instanceNo);
            }
            // Time, then session id, then entry id gives a fixed order for rows that share a
            // timestamp.
            sql += @"ORDER BY Ntimestamp#, Sessionid, Entryid ";
            return mDbSupprt.excuteQueryReader(sql);
        }

        /// <summary>
        /// 監査ログ情報を削除する
        /// </summary>
        /// <param name="instanceNo">Oracleのインスタンス番号</param>
        /// <param name="sysdate"></param>
        public void DeleteAud(string instanceNo, DateTime sysdate)
        {
            // Removes every row strictly older than sysdate, using the same UTC conversion as
            // GetAud. A row stamped exactly at sysdate remains, and on a cluster only this
            // instance's rows go.
            string sql = @"DELETE FROM sys.aud$ WHERE SYS_EXTRACT_UTC(TIMESTAMP '" + sysdate.ToString("yyyy-MM-dd HH:mm:ss") + @"') > NTIMESTAMP# ";
            if (mParam.IsRac)
            {
                sql += String.Format(@"  AND INSTANCE# = {0}", instanceNo);
            }
            mDbSupprt.excuteNonQuery(sql);

        }
    }
}
