/*
 * Manages a SQL Server file trace and collects its files. Create builds or alters a stored
 * procedure, ALogTrace, that starts a trace with the configured events, columns and filters, marks
 * it as a startup procedure, runs it, and then stops the traces found before it ran. Delete drops
 * the procedure and stops running traces whose path contains the prefix. Get returns trace files
 * from the output folder, can rotate the active trace and record a cutoff EventSequence, and saves
 * the running traces to an XML system file between runs. Each query opens its own impersonated
 * connection.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Common.Collector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using System.Threading;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    public partial class SqlTraceConfiguration : ISqlAuditConfiguration
    {
        #region consts
        /// <summary>
        /// Several statements below spell ALogTrace literally (EXEC, DROP PROCEDURE, the sysobjects
        /// lookup), so this name and those texts have to stay identical.
        /// </summary>
        private const string SP_TRACE_NAME = "ALogTrace";
        /// <summary>
        /// Placeholders are the column id, the connector to the previous filter, the comparison
        /// operator, the escaped value, and a trailing line break so each filter becomes its own
        /// statement.
        /// </summary>
        private const string SP_TRACE_SETFILTER_FORMAT = "EXEC sp_trace_setfilter @traceid, {0}, {1}, {2}, N'{3}'{4}";
        private const string SP_TRACE_STOP_FORMAT = "EXEC sp_trace_setstatus {0}, 0";
        private const string SP_TRACE_DELETE_FORMAT = "EXEC sp_trace_setstatus {0}, 2";
        private const string SP_START_UP_FORMAT = "EXEC sp_procoption '{0}', 'startup', 'on'";
        /// <summary>
        /// Filter column ids for application, user and database names, passed by CreateSpFilterItem
        /// to sp_trace_setfilter.
        /// </summary>
        private const string SP_APP_FILTER_COLUMN_ID = "10";
        private const string SP_USER_FILTER_COLUMN_ID = "11";
        private const string SP_DB_FILTER_COLUMN_ID = "35";
        private const string TRACE_FILE_EXTENSION = ".trc";
        #endregion

        private SqlServerLogTargetConfig sqlConfig;
        private LogTargetRuntimeParameters runtimeParams;
        private IInternalLog logger;

        /// <summary>
        /// Resolved on every access, so it follows the current runtime parameters; it names the XML
        /// status file read and written by EnumerateTraceFilePathToCollect.
        /// </summary>
        private string systemFilePath { get { return sqlConfig.GetSystemFilePath(runtimeParams); } }

        /// <summary>
        /// Only stores the configuration and runtime parameters; no server is contacted until a
        /// public method runs.
        /// </summary>
        public SqlTraceConfiguration(SqlServerLogTargetConfig config, LogTargetRuntimeParameters runtimeParams)
        {
            logger = InternalLog.GetLogger();
            this.sqlConfig = config;
            this.runtimeParams = runtimeParams;
        }

        /// <summary>
        /// Connects the SMB share before querying, then captures the running prefix-matching traces
        /// so CreateSpTrace can stop them after it starts the new one.
        /// </summary>
        public void Create()
        {
            if (sqlConfig.DBVersionNumber > 10)
            {
                // SQL Server 2012以上はSQL Server Auditで行うため何もしない
                return;
            }

            sqlConfig.GetSmbConnection().Connect();
            // Materialized before the procedure runs, so the list holds only earlier traces; the
            // newly started trace is not in it and survives StopTraceInfo.
            var currentAlogTraceInfo = GetExecutingALogTraceInfo().ToList();
            CreateSpTrace(currentAlogTraceInfo);
        }

        /// <summary>
        /// Unlike Create, this runs whatever the server version.
        /// </summary>
        public void Delete(bool isForce = false)
        {
            sqlConfig.GetSmbConnection().Connect();
            var currentAlogTraceInfos = GetExecutingALogTraceInfo().ToList();
            DeleteSpTrace(currentAlogTraceInfos);
        }

        /// <summary>
        /// Returns an empty list when the output folder does not exist, without touching any trace.
        /// Otherwise servers above version 10 only have their traces stopped and every matching
        /// file returned, while older servers go through rotation and cutoff handling. Both
        /// branches are iterators, and ToList runs them here.
        /// </summary>
        public List<SqlCollectedFile> Get(double ratio)
        {
            sqlConfig.GetSmbConnection().Connect();

            var outputFolderAccessPath = sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams);
            if (!Directory.Exists(outputFolderAccessPath))
            {
                return new List<SqlCollectedFile>();
            }

            var currentAlogTraceInfos = GetExecutingALogTraceInfo().ToList();
            if (sqlConfig.DBVersionNumber > 10)
            {
                return EnumerateTraceFilePathToCollectOnly(currentAlogTraceInfos).ToList();
            }
            else
            {
                return EnumerateTraceFilePathToCollect(currentAlogTraceInfos).ToList();
            }
        }

        /// <summary>
        /// Yields the id and file path of each running trace whose path contains the configured
        /// prefix; a value that is not a string becomes an empty path. The reader stays open until
        /// enumeration ends, which is why callers call ToList before they issue other statements.
        /// </summary>
        private IEnumerable<SqlTraceInfo> GetExecutingALogTraceInfo()
        {
            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, "select * from fn_trace_getinfo(0) where property=2"))
            using (var dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    var value = dr.GetSqlValue(2);
                    var traceFilePath = "";
                    if (value is SqlString)
                        traceFilePath = ((SqlString)value).Value;

                    var traceID = dr.GetInt32(0);
                    if (traceFilePath.Contains(this.sqlConfig.TraceFileNamePrefix))
                    {
                        var traceInfo = new SqlTraceInfo(traceID, traceFilePath);
                        yield return traceInfo;
                    }
                }
            }
        }

        /// <summary>
        /// The folder must exist before the procedure runs because the trace writes its files
        /// there. The new trace is started before the old ones are stopped, so the two overlap
        /// instead of leaving a period with no trace.
        /// </summary>
        private void CreateSpTrace(IEnumerable<SqlTraceInfo> alogTraceInfos)
        {
            var outputFolderAccessPath = sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams);
            LoggedIO.CheckAndCreateDirectory(outputFolderAccessPath);

            logger.Info("Folder access rights being added: Everyone, Modify");
            DirectoryUtil.AddAce(outputFolderAccessPath, "Everyone", FileSystemRights.Modify);

            var events = default(List<string>);
            var columns = default(List<string>);
            GetTraceDefinition(out events, out columns);

            var spTraceSql = CreateSqlSpTrace(events, columns);

            logger.Info("Stored procedure of SQL Server trace \"{0}\" being created or altered.", SP_TRACE_NAME);
            ExecuteNonQuery(spTraceSql);

            logger.Info("Stored procedure \"{0}\" trace being set auto start.", SP_TRACE_NAME);
            ExecuteNonQuery(string.Format(SP_START_UP_FORMAT, SP_TRACE_NAME));

            logger.Info("Stored procedure \"{0}\" being set auto start.", SP_TRACE_NAME);
            // Runs the procedure now so the trace starts immediately instead of waiting for the
            // next server start.
            ExecuteNonQuery("EXEC ALogTrace");

            StopTraceInfo(alogTraceInfos);
        }

        /// <summary>
        /// Builds the T-SQL for the ALogTrace procedure, using ALTER when an object with that name
        /// already exists so that repeated Create calls replace the body.
        /// </summary>
        private string CreateSqlSpTrace(List<string> events, List<string> columns)
        {
            var sb = new StringBuilder();

            var sqlFileOption = "0";
            var sqlMaxRolloverFileCount = "";

            // 絶対パス
            var outputFolderPath = Path.GetFullPath(sqlConfig.GetTraceLogOutputFolderLocalPath(runtimeParams));

            // トレースファイル名
            var tracefile = Path.Combine(outputFolderPath, this.sqlConfig.TraceFileNamePrefix);

            // シングルクォートのエスケープ
            tracefile = tracefile.Replace("'", "''");

            // 作成
            sb.Append((HasSpTrace() ? "ALTER" : "CREATE"));
            sb.AppendLine(" PROC ALogTrace ");
            sb.AppendLine("AS ");
            sb.AppendLine("declare @traceid int ; ");									// トレースID
            sb.AppendLine("declare @tracefile as nvarchar(254); ");						// 出力ファイル名
            sb.AppendLine("declare @maxfilesize as bigint ; ");							// 出力ファイルサイズ
            sb.AppendLine("declare @stoptime as datetime ; ");							// 終了時間
            sb.AppendLine("declare @filecount as int ");								// ファイル保持数
            sb.AppendLine("Declare @on as bit ; ");										// 1: ON
            sb.AppendLine("set @tracefile = N'" + tracefile + "'; ");					// 出力ファイル名補完開始
            sb.AppendLine("set @maxfilesize = " + this.sqlConfig.TraceLogMaxFileSizeInMB.ToString() + "; ");			// 出力ファイルサイズ指定
            sb.AppendLine("set @on = 1; ");												// ON
            sb.AppendLine("declare @d1 char(4) ");										// ファイル補完文字列
            sb.AppendLine("declare @d2 char(4) ");										// ファイル補完文字列
            sb.AppendLine("declare @d3 char(8) ");										// ファイル補完文字列
            sb.AppendLine("declare @fName sysname ");								// ファイル補完文字列
            // The date and time parts are taken when the procedure runs, so each start writes a
            // new file named prefix-YYYY-MMDD-HHMMSS (style 112 gives yyyymmdd, and style 108
            // gives hh:mm:ss with the colons removed).
            sb.AppendLine("select @d1=substring(convert(char(8),GETDATE(),112),1,4) ");
            sb.AppendLine("select @d2=substring(convert(char(8),GETDATE(),112),5,4) ");
            sb.AppendLine("select @d3=replace(convert(char(8),GETDATE(),108),':','') ");
            sb.AppendLine("select @fName=@tracefile+replace(N'-'+@d1+N'-'+@d2+N'-'+@d3,' ','') ");	// 出力ファイル名補完終了

            // A negative value or 1 keeps option 0 with no file count. A value of 0 gives option 2
            // with no count. A value above 1, such as 5, gives option 2 and appends ",5" as the
            // file count.
            if (this.sqlConfig.TraceLogMaxRolloverFiles >= 0 && this.sqlConfig.TraceLogMaxRolloverFiles != 1)
            {
                sqlFileOption = "2";
                if (this.sqlConfig.TraceLogMaxRolloverFiles > 1)
                {
                    sqlMaxRolloverFileCount = "," + this.sqlConfig.TraceLogMaxRolloverFiles.ToString();
                }
            }
            // Size is passed in MB and the stop time is NULL, so the trace runs until it is
            // stopped.
            sb.AppendLine("exec sp_trace_create @traceid output," + sqlFileOption + ",@fName,@maxfilesize, NULL" + sqlMaxRolloverFileCount);	// トレースID作成

            sb.AppendLine("declare @i int ");											// 添字
            // Every event is paired with every column: 3 events and 4 columns emit 12
            // sp_trace_setevent calls.
            foreach (var e in events)
            {
                foreach (var c in columns)
                {
                    sb.AppendLine("    exec sp_trace_setevent @traceid," + e + ", " + c + ", @on;");	// トレースにイベント追加
                }
            }

            // Each filter adds zero or more sp_trace_setfilter lines; a null or empty filter adds
            // nothing.
            sb.Append(CreateSpFilterItem(this.sqlConfig.DatabaseNameFilter, SP_DB_FILTER_COLUMN_ID));  // トレースフィルタ追加
            sb.Append(CreateSpFilterItem(this.sqlConfig.ApplicationNameFilter, SP_APP_FILTER_COLUMN_ID));  // トレースフィルタ追加
            sb.Append(CreateSpFilterItem(this.sqlConfig.UserNameFilter, SP_USER_FILTER_COLUMN_ID));  // トレースフィルタ追加

            sb.AppendLine("exec sp_trace_setstatus @traceid, 1 \t;");							// 開始

            // The final select returns the new trace id, which ExecuteProcedure<int> reads during
            // rotation.
            sb.AppendLine("select @traceid");											// トレースIDリターン

            return sb.ToString();
        }

        /// <summary>
        /// Emits one sp_trace_setfilter statement per non-blank value. Permit uses operator 6 with
        /// connector 1, and Exclude uses 7 with 0, as the inline comments map them, while the first
        /// value always gets connector 0. For example, Permit with values a and b on column 10
        /// gives "10, 0, 6, N'a'" and then "10, 1, 6, N'b'".
        /// </summary>
        private string CreateSpFilterItem(SqlTraceFilter filter, string columnid)
        {
            var sb = new StringBuilder();

            if (filter != null && filter.Values != null && filter.Values.Count > 0)
            {
                // The blank check trims, but values that pass are written untrimmed.
                var values = (filter.Values.FindAll(f => !string.IsNullOrEmpty(f.Trim())));
                if (values.Count > 0)
                {
                    var logicalOperator = ""; // Permit: "LIKE", Exclude: "NOT LIKE"
                    var logicalConnector = ""; // Permit: "OR", Exclude: "AND"
                    if (filter.FilterType == SqlTraceFilterType.Permit)
                    {
                        logicalOperator = "6";
                        logicalConnector = "1";
                    }
                    else
                    {
                        logicalOperator = "7";
                        logicalConnector = "0";
                    }

                    var first = true;
                    foreach (var v in values)
                    {
                        string connector;
                        if (first)
                        {
                            first = false;
                            connector = "0";
                        }
                        else
                        {
                            connector = logicalConnector;
                        }
                        sb.AppendFormat(SP_TRACE_SETFILTER_FORMAT,
                            columnid, connector, logicalOperator, SqlAuditorUtils.EscapeFilterValue(v), Environment.NewLine);
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Drops the procedure first, so it no longer starts a trace at server startup, then stops
        /// and deletes the traces captured by Delete.
        /// </summary>
        private void DeleteSpTrace(IEnumerable<SqlTraceInfo> alogTraceInfos)
        {
            if (HasSpTrace())
            {
                logger.Info("Stored procedure of SQL Server trace \"{0}\" being deleted.", SP_TRACE_NAME);
                ExecuteNonQuery("DROP PROCEDURE ALogTrace");
            }

            logger.Info("Current trace definitions being deleted.");
            StopTraceInfo(alogTraceInfos);
        }

        /// <summary>
        /// Removes the output folder recursively; running traces are not touched here.
        /// </summary>
        public void DeleteTraceLogOutputFolder()
        {
            var outputFolderAccessPath = sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams);
            LoggedIO.DeleteDirectory(outputFolderAccessPath, true);
        }

        /// <summary>
        /// Path for servers above version 10: it stops every captured trace, waits three seconds,
        /// then yields all prefix*.trc files. As an iterator, none of this runs until it is
        /// enumerated.
        /// </summary>
        IEnumerable<SqlCollectedFile> EnumerateTraceFilePathToCollectOnly(List<SqlTraceInfo> currentAlogTraceInfo)
        {
            // ① トレース停止
            StopTraceInfo(currentAlogTraceInfo);

            // でないと最新ファイル（と１つ前のファイル）が取れない（読めない）
            Thread.Sleep(3000);

            // ② 最新のトレース定義を取得
            var newCurrentAlogTraceInfos = GetExecutingALogTraceInfo().ToList();

            // ③ トレースファイルのパスを収集ファイルのパスとして返す
            var searchPattern = string.Format("{0}*{1}", this.sqlConfig.TraceFileNamePrefix, TRACE_FILE_EXTENSION);
            foreach (var fileInfo in new DirectoryInfo(this.sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams)).GetFiles(searchPattern))
            {
                var res = new SqlCollectedFile();
                res.LogFilePath = fileInfo.FullName;
                yield return res;
            }
        }

        /// <summary>
        /// Path for older servers. It loads the saved status or a fresh one, logs ACV_W_6110 for
        /// each recorded trace file that has disappeared, can rotate the trace, saves the running
        /// traces, and yields every prefix*.trc file except those still being written. Because this
        /// is an iterator, the status is saved only when enumeration reaches that point.
        /// </summary>
        IEnumerable<SqlCollectedFile> EnumerateTraceFilePathToCollect(List<SqlTraceInfo> currentAlogTraceInfo)
        {
            var systemData = (FileUtil.Exists(systemFilePath) ? SerializerUtil.LoadFromXml<SqlSystemStatus>(systemFilePath) : new SqlSystemStatus());
            {
                // 前回のトレース情報
                foreach (var prevTraceInfo in systemData.LatestTraceInfoList)
                {
                    // Agent collection reads the recorded path as it is; other collection types
                    // build a UNC path from it and ConnectName.
                    var prevTraceFilePath =
                        (this.sqlConfig.CollectionType == CollectionType.Agent) ?
                        prevTraceInfo.FilePath :
                        CollectorUtil.ConstructUncPath(prevTraceInfo.FilePath, this.sqlConfig.ConnectName);
                    var prevTraceFileNotFound = !FileUtil.Exists(prevTraceFilePath);

                    if (prevTraceFileNotFound)
                    {
                        logger.LogMessage(MessageID.ACV_W_6110, prevTraceInfo.FilePath);
                    }
                }
            }

            // 今回のトレース情報（のファイル）の収集により生じるギャップ（既出）補正用
            // メモ： カットオフキーはSQLSERVERのサーバ時刻依存のため、AS間で微妙な補正誤差が生じる可能性あり
            long? diffKeySeqNo = null;
            // Both stay null unless rotation starts a new trace, and in that case no file gets a
            // DiffKey.
            string prevTraceFileName = null;

            if (this.sqlConfig.RotatesLatestRawLog)
            {
                // ① トレースを一時停止して削除 → 新規作成 → 開始。そのトレースで現在最新の ファイル名 と EventSequence を記録（カットオフキーとして、差分補正に利用）
                logger.Info("Rotating latest trace file...");
                if (HasSpTrace())
                {
                    // Running the procedure starts a new trace and returns its id while the old
                    // traces are still running.
                    var createdTraceId = ExecuteProcedure<int>(SP_TRACE_NAME);

                    // The first EventSequence in the new trace's file marks where its records
                    // begin, so records at or above it in the previous file are duplicates.
                    diffKeySeqNo = GetEventSequenceOfTraceRecordHead(createdTraceId);
                    logger.Info("Create new trace: ID={0}, Head EventSequence={1}", createdTraceId, diffKeySeqNo);

                    // 直近のトレースのファイル名
                    SqlTraceInfo prevTraceInfo = currentAlogTraceInfo.OrderByDescending(ti => ti.ID).FirstOrDefault();
                    if (prevTraceInfo != null)
                    {
                        prevTraceFileName = Path.GetFileName(prevTraceInfo.FilePath);
                    }
                    logger.Info("previous trace : File={0}", prevTraceFileName);
                }

                // Old traces are stopped even when the procedure is missing and no new trace was
                // started.
                StopTraceInfo(currentAlogTraceInfo);

                // でないと最新ファイル（と１つ前のファイル）が取れない（読めない）
                Thread.Sleep(3000);
            }

            {
                // ② 最新のトレース定義を取得・保存
                var newCurrentAlogTraceInfos = GetExecutingALogTraceInfo().ToList();
                // Saved so that the next run can warn about recorded files that have disappeared.
                systemData.LatestTraceInfoList = newCurrentAlogTraceInfos;
                SerializerUtil.SaveToXml<SqlSystemStatus>(systemFilePath, systemData);

                // ③ 最新のトレース定義のファイルパスのファイルを除外したファイルのパスを収集ファイルのパスとして返す（トレースは動いているので取りっぱぐれのないように行う必要もあるがその必要なし）
                var newAlogTraceFileNames = newCurrentAlogTraceInfos.Select(ti => Path.GetFileName(ti.FilePath).ToLower()).ToList();

                var searchPattern = string.Format("{0}*{1}", this.sqlConfig.TraceFileNamePrefix, TRACE_FILE_EXTENSION);
                // Files of running traces are left out by lowercase name match because they are
                // still being written; without rotation the active file is collected only once it
                // no longer belongs to a running trace.
                var filesToCollect = new DirectoryInfo(this.sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams)).GetFiles(searchPattern)
                    .Where(fi => !newAlogTraceFileNames.Contains(fi.Name.ToLower()));

                foreach (var fileInfo in filesToCollect)
                {
                    var res = new SqlCollectedFile();
                    res.LogFilePath = fileInfo.FullName;

                    // 差分補正用
                    if (prevTraceFileName != null && prevTraceFileName.EqualsCI(fileInfo.Name))
                    {
                        // Only the previous trace's file gets the cutoff; its records with
                        // EventSequence at or above it are dropped later during translation, as
                        // the log line states.
                        res.DiffKey = diffKeySeqNo;
                        logger.Info("the following trace file duplicated records (EventSequence >= {0}) will be cut on translation. [{1}]", diffKeySeqNo, prevTraceFileName);
                    }

                    yield return res;
                }
            }
        }

        /// <summary>
        /// Reads the first non-null EventSequence from the given trace's file. It returns null if
        /// the trace has no path, if the file has no such record yet, or if the value is neither
        /// bigint nor int.
        /// </summary>
        private long? GetEventSequenceOfTraceRecordHead(int traceId)
        {
            var sql = @"SELECT (SELECT TOP 1 EventSequence FROM fn_trace_gettable(paths.path, 0) WHERE EventSequence IS NOT NULL)
    FROM (SELECT CAST(value AS NVARCHAR(256)) AS path FROM fn_trace_getinfo(0) WHERE (traceid = @tid) AND (property = 2)) AS paths";

            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, sql))
            {
                cmd.Parameters.Add(new SqlParameter("@tid", traceId));

                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        var value = dr.GetSqlValue(0);
                        if (value is SqlInt64)
                        {
                            var sqlInt64 = (SqlInt64)value;
                            if (!sqlInt64.IsNull)
                            {
                                return sqlInt64.Value;
                            }
                        }
                        else if (value is SqlInt32)
                        {
                            var sqlInt32 = (SqlInt32)value;
                            if (!sqlInt32.IsNull)
                            {
                                return sqlInt32.Value;
                            }
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Each trace is stopped with status 0 before it is deleted with status 2, and each
        /// statement opens its own connection.
        /// </summary>
        private void StopTraceInfo(IEnumerable<SqlTraceInfo> alogTraceInfos)
        {
            foreach (var traceInfo in alogTraceInfos)
            {
                logger.Info("Target trace definition found. [ID={0}, FilePath={1}]", traceInfo.ID, traceInfo.FilePath);

                logger.Info("stop trace.");
                ExecuteNonQuery(string.Format(SP_TRACE_STOP_FORMAT, traceInfo.ID));

                logger.Info("delete trace.");
                ExecuteNonQuery(string.Format(SP_TRACE_DELETE_FORMAT, traceInfo.ID));
            }
        }

        /// <summary>
        /// True if any sysobjects row is named ALogTrace, whatever the object type.
        /// </summary>
        private bool HasSpTrace()
        {
            var result = false;

            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, @"select name from sysobjects where name='ALogTrace'"))
            using (var dr = cmd.ExecuteReader())
            {
                result = dr.HasRows;
            }

            return result;
        }

        /// <summary>
        /// Opens and disposes a connection for each statement and returns the affected row count.
        /// </summary>
        private int ExecuteNonQuery(string query)
        {
            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, query))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or default(T) when the procedure returns no
        /// rows. The cast is an unboxing, so T must match the column's runtime type exactly.
        /// </summary>
        private T ExecuteProcedure<T>(string procedureName)
        {
            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, procedureName))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return (T)reader[0];
                    }
                }
            }

            return default(T);
        }

        /// <summary>
        /// Each call opens a new connection; the caller owns it and disposes it with using.
        /// </summary>
        private SqlConnection CreateConnection()
        {
            return sqlConfig.ConnectionConfig.OpenWithImpersonate();
        }

        /// <summary>
        /// Logs the command with a four-character id, the parameters present at creation, and the
        /// timeout. A StatementCompleted handler logs the seconds elapsed since creation each time
        /// a statement completes.
        /// </summary>
        private SqlCommand CreateCommand(SqlConnection conn, string commandText)
        {
            var cmd = sqlConfig.ConnectionConfig.CreateCommand(conn, commandText, sqlConfig.CommandTimeout);

            var parametersInfo = cmd.Parameters.Cast<IDataParameter>().Select(p => $"@{p.ParameterName}={p.Value}").ConcatWith(", ");

            // execution context
            var sw = Stopwatch.StartNew();
            var executionID = System.Guid.NewGuid().ToString().Substring(0, 4);
            logger.Info("SQL execution started. [exec_id={0}][{1}][{2}][{3}]", executionID, cmd.CommandText, parametersInfo, cmd.CommandTimeout);

            cmd.StatementCompleted += (sender, e) =>
            {
                logger.Info("SQL execution(command) finished. [exec_id={0}][{1}][{2}sec]", executionID, "completed", sw.Elapsed.TotalSeconds);
            };

            return cmd;
        }
    }
}
