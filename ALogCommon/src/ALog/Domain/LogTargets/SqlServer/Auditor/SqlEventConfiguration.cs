/*
 * Manages SQL Server extended event sessions that record completed RPC and batch statements to
 * .xel files, and lists finished event files for collection. Create, Get and Delete (unless
 * forced) do nothing for version numbers of 10 or below. Otherwise they connect to the host over
 * SMB and query the running sessions, keeping only those whose file path contains the configured
 * prefix. Only those sessions are ever stopped and dropped. Get reads and rewrites a status XML
 * file that remembers the sessions seen last time, can rotate to a new session, and returns each
 * prefixed .xel file not held by a running session.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;
using System.Text;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Common.Collector;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    /// <summary>
    /// SQLの拡張イベント設定を行うクラスです。
    /// </summary>
    public class SqlEventConfiguration : ISqlAuditConfiguration
    {
        /// <summary>
        /// Placeholders are the joiner (empty for the first value, else OR/AND), an optional NOT,
        /// the match function, the column, the escaped value and a newline. For example, a Permit
        /// filter on the database column with values a and b gives one line for a with an empty
        /// joiner and a second line starting with OR.
        /// </summary>
        private const string EX_EVEMT_SETFILTER_FORMAT = "{0} {1} {2}({3},N'{4}'){5}";
        private const string EX_EVENT_START_FORMAT = "ALTER EVENT SESSION [{0}] ON SERVER STATE = start";
        private const string EX_EVENT_STOP_FORMAT = "ALTER EVENT SESSION [{0}] ON SERVER STATE = stop";
        private const string EX_EVENT_DELETE_FORMAT = "DROP EVENT SESSION [{0}] ON SERVER";
        /// <summary>
        /// Column 0 is the session name and column 1 the first event file name from the target
        /// data. Targets without an event file yield NULL and are filtered out.
        /// </summary>
        private const string EX_EVENT_GETSESSION_FORMAT = "WITH Files AS (SELECT s.name, CAST( t.target_data AS XML ).value('(EventFileTarget/File/@name)[1]', 'VARCHAR(MAX)') fileName FROM sys.dm_xe_sessions s, sys.dm_xe_session_targets t WHERE s.address = t.event_session_address) SELECT name, fileName FROM Files where fileName IS NOT NULL";
        private const string EX_APP_FILTER_COLUMN_NAME = "sqlserver.client_app_name";
        private const string EX_USER_FILTER_COLUMN_NAME = "sqlserver.username";
        private const string EX_DB_FILTER_COLUMN_NAME = "sqlserver.database_name";
        private const string EVENT_FILE_EXTENSION = ".xel";

        private SqlServerLogTargetConfig sqlConfig = null;
        private LogTargetRuntimeParameters runtimeParams = null;
        private IInternalLog logger;
        /// <summary>
        /// Resolved on every access. The XML file at this path carries the session list from one
        /// collection run to the next.
        /// </summary>
        private string systemFilePath { get { return this.sqlConfig.GetSystemFilePath(this.runtimeParams); } }

        public SqlEventConfiguration(SqlServerLogTargetConfig config, LogTargetRuntimeParameters runtimeParams)
        {
            this.logger = InternalLog.GetLogger();

            this.sqlConfig = config;
            this.runtimeParams = runtimeParams;
        }

        /// <summary>
        /// The running prefixed sessions are captured before the new one is created, so the later
        /// drop removes only the older sessions and leaves the new one running.
        /// </summary>
        public void Create()
        {
            // バージョン 2008未満は何もしない
            if (sqlConfig.DBVersionNumber <= 10)
                return;

            // 対象SQLのホストにSMB接続
            sqlConfig.GetSmbConnection().Connect();

            // 現在動いているExtended Event取得
            var currentAlogEventInfo = this.GetExecutingALogEventInfo().ToList();

            // Extended Event作成
            if (sqlConfig.OutKinds.HasFlag(SqlOutKinds.All))
            {
                // HasFlag(All) is already true here, so OutKinds differing from All means extra
                // flags are set. The quota share then halves, as in 10 GB giving 5120 MB instead
                // of 10240 MB.
                double ratio = 1.0;
                if (sqlConfig.OutKinds != SqlOutKinds.All)
                    ratio = 0.5;
                this.CreateExEvent(ratio);
            }

            this.DeleteExEvent(currentAlogEventInfo);
        }

        /// <summary>
        /// 設定済みの拡張イベント構成を削除します
        /// </summary>
        public void Delete(bool isForce = false)
        {
            // バージョン 2008未満は何もしない
            if (sqlConfig.DBVersionNumber <= 10 && !isForce)
                return;
            // isForce also bypasses the version check above. A failing SMB connect, query or drop
            // is then logged as a warning instead of being rethrown.
            try
            {
                // 対象SQLのホストにSMB接続
                this.sqlConfig.GetSmbConnection().Connect();

                // 現在動いているExtended Event取得
                var currentAlogEventInfo = this.GetExecutingALogEventInfo().ToList();
                this.DeleteExEvent(currentAlogEventInfo);
            }
            catch (Exception ex)
            {
                if (isForce)
                {
                    this.logger.LogMessage(MessageID.ACV_W_6112, ex);
                }
                else
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Extended Eventのファイルを収集して、収集したファイルパスを返します
        /// </summary>
        public List<SqlCollectedFile> Get(double ratio)
        {
            // The ratio only matters if rotation creates a new session. It scales that session's
            // file quota and may be raised below for missing files.
            this.logger.Info("SQL Server extended event session collection start ratio ({0:P})", ratio);

            // バージョン 2008未満は何もしない
            if (sqlConfig.DBVersionNumber <= 10)
                return new List<SqlCollectedFile>();

            // 対象SQLのホストにSMB接続
            this.sqlConfig.GetSmbConnection().Connect();

            // If the output folder does not exist yet, no files can be collected, and the session
            // query and status file update are skipped.
            if (!Directory.Exists(sqlConfig.GetTraceLogOutputFolderAccessPath(this.runtimeParams)))
            {
                return new List<SqlCollectedFile>();
            }

            // 現在動いているExtended Event取得
            var currentAlogEventInfo = this.GetExecutingALogEventInfo().ToList();

            return this.EnumerateEventFilePathToCollect(currentAlogEventInfo, ratio).ToList();
        }

        /// <summary>
        /// Lazily yields, so the connection and reader stay open until enumeration ends. Callers
        /// materialize the result with ToList before issuing further commands. Matching is a plain
        /// substring test on the prefix.
        /// </summary>
        private IEnumerable<SqlEventInfo> GetExecutingALogEventInfo()
        {
            using (var conn = this.CreateConnection())
            using (var cmd = this.CreateCommand(conn, EX_EVENT_GETSESSION_FORMAT))
            using (var dr = cmd.ExecuteReader())
                while (dr.Read())
                {
                    var eventFilePath = dr.GetString(1);
                    var eventName = dr.GetString(0);
                    // ファイルパスが指定文字列を含んでいる(ALogが設定したEventSesssionだけ)
                    if (eventFilePath.Contains(this.sqlConfig.EventFileNamePrefix))
                    {
                        var eventInfo = new SqlEventInfo(eventName, eventFilePath);
                        yield return eventInfo;
                    }
                }
        }

        /// <summary>
        /// Creates the output folder and grants Everyone Modify on it. It then builds the CREATE
        /// EVENT SESSION statement, executes it and starts the session with a second statement. It
        /// returns the session name, or null when no events are configured. The name carries local
        /// time to the second, so two calls within one second would produce the same name.
        /// </summary>
        private string CreateExEvent(double ratio = 0.5)
        {
            var logOutdir = this.sqlConfig.GetTraceLogOutputFolderAccessPath(this.runtimeParams);
            LoggedIO.CheckAndCreateDirectory(logOutdir, null);
            this.logger.Info("Folder access rights being added: Everyone, Modify");
            DirectoryUtil.AddAce(logOutdir, "Everyone", System.Security.AccessControl.FileSystemRights.Modify);

            List<string> events;
            List<string> columns;
            GetEventDefinition(out events, out columns);

            // events is empty exactly when OutKinds lacks the All flag.
            if (events.Count == 0)
                return null;

            // イベントセッション名= {プレフィックス}-yyyyMMddHHmmss
            var eventName =
                string.Format("{0}-{1:yyyyMMddHHmmss}",
                    this.sqlConfig.EventFileNamePrefix,
                    DateTime.Now);

            var query = this.CreateSqlExEvent(eventName, events, columns, ratio);

            this.logger.Info("Create ExEvent [" + eventName + "].");
            this.ExecuteNonQuery(query);

            this.logger.Info("Begin ExEvent Session [" + eventName + "].");
            this.ExecuteNonQuery(String.Format(EX_EVENT_START_FORMAT, eventName));

            return eventName;
        }

        /// <summary>
        /// Events are added only when OutKinds includes All. The nine actions are always the same
        /// and are attached to every event.
        /// </summary>
        private void GetEventDefinition(out List<string> events, out List<string> columns)
        {

            events = new List<string>();
            columns = new List<string>();

            // Get sql
            if (this.sqlConfig.OutKinds.HasFlag(SqlOutKinds.All))
            {
                // 監査SQL文の記録設定
                // バッチ / プロシージャ実行
                // BATCH sql_batch_completedで記録される。1 BATCH = 1レコード
                // ストアドプロシージャ rpc_completed 文は以下のイベントで記録される
                events.AddRange(new[] {
                    "sqlserver.rpc_completed",
                    "sql_batch_completed"
                });
            }

            // カラム 
            columns.AddRange(new[]
            {
                "package0.event_sequence",   // SqlServer インスタンス内での連番名
                EX_APP_FILTER_COLUMN_NAME,
                "sqlserver.client_hostname", // クライアントホスト
                EX_DB_FILTER_COLUMN_NAME, // データベース名
                "sqlserver.server_instance_name",
                "sqlserver.session_nt_username", // アプリケーション,OS ユーザ
                "sqlserver.session_server_principal_name",// ログインユーザ
                "sqlserver.transaction_id", // トランザクションID
                EX_USER_FILTER_COLUMN_NAME // ユーザー
            });
        }

        /// <summary>
        /// Produces one ADD EVENT clause per event, each with the same ACTION list and an optional
        /// WHERE. It then adds one event_file target and the session options. The target path uses
        /// the folder's local path on the server, not the access path used for the file system
        /// calls.
        /// </summary>
        private string CreateSqlExEvent(string eventName, List<string> events, List<string> columns, double ratio)
        {
            StringBuilder sb = new StringBuilder();
            string dataFullPath = Path.GetFullPath(sqlConfig.GetTraceLogOutputFolderLocalPath(this.runtimeParams));
            string dataFilePath = Path.Combine(dataFullPath, eventName + EVENT_FILE_EXTENSION);

            // ヘッダー
            sb.AppendLine("CREATE EVENT SESSION [" + eventName + "] ON SERVER ");

            // イベントループ
            foreach (var et in events.Select((v, i) => new { v, i }))
            {
                string terminator = "";
                sb.AppendLine("ADD EVENT " + et.v + " ( ");
                sb.AppendLine("ACTION(");
                // カラムループ
                foreach (var ct in columns.Select((v, i) => new { v, i }))
                {
                    // The last action closes the ACTION list with ")" and every other action is
                    // followed by a comma.
                    terminator = (ct.i == columns.Count - 1) ? ")" : ",";
                    sb.AppendLine(ct.v + terminator);
                }

                // フィルターループ
                var isFirstFilter = true;
                // データベース名フィルター
                var fil_DBName = CreateExFilterItem(sqlConfig.DatabaseNameFilter, EX_DB_FILTER_COLUMN_NAME);
                if (!string.IsNullOrEmpty(fil_DBName))
                {
                    // データベース名フィルター作成(最初のフィルター作成文)
                    sb.AppendLine("WHERE (");
                    sb.Append(fil_DBName);
                    isFirstFilter = false;
                }
                var fil_AppName = this.CreateExFilterItem(this.sqlConfig.ApplicationNameFilter, EX_APP_FILTER_COLUMN_NAME);
                if (!string.IsNullOrEmpty(fil_AppName))
                {
                    if (isFirstFilter)
                    {
                        // 最初のフィルター作成文
                        sb.AppendLine("WHERE (");
                        sb.Append(fil_AppName);
                        isFirstFilter = false;
                    }
                    else
                    {
                        sb.Append("AND ");
                        sb.Append(fil_AppName);
                    }
                }
                var fil_userName = this.CreateExFilterItem(this.sqlConfig.UserNameFilter, EX_USER_FILTER_COLUMN_NAME);
                if (!string.IsNullOrEmpty(fil_userName))
                {
                    if (isFirstFilter)
                    {
                        // 最初のフィルター作成文
                        sb.AppendLine("WHERE (");
                        sb.Append(fil_userName);
                        isFirstFilter = false;
                    }
                    else
                    {
                        sb.Append("AND ");
                        sb.Append(fil_userName);
                    }
                }
                // フィルターを作成したら、フィルター条件をすべて括る)を足す
                if (!isFirstFilter)
                {
                    sb.Append(") ");
                }
                // イベントループ終了確認
                terminator = (et.i == events.Count - 1) ? ")" : "),";
                sb.AppendLine(terminator + " ");
            }

            // Single quotes are doubled because the path is placed inside an N'...' literal.
            dataFilePath = dataFilePath.Replace("'", "''"); // Replace quote

            // ターゲット設定
            // 指定サイズ * 比率(消し忘れた時の対策(要件に基づいて比率を変更)) 
            var quotaInMB =
                this.sqlConfig.TraceLogFilesQuotaInGB * 1024 * ratio > this.sqlConfig.TraceLogMaxFileSizeInMB
                ? this.sqlConfig.TraceLogFilesQuotaInGB * 1024 * ratio : this.sqlConfig.TraceLogMaxFileSizeInMB;

            // The quota is the GB quota times 1024 times the ratio, but never less than one file.
            // For example, 10 GB at ratio 0.5 with 100 MB files gives 5120 MB and 51 rollover
            // files. A 0 GB quota falls back to 100 MB and 1 file.
            var max_rollover_files = Math.Truncate(quotaInMB / this.sqlConfig.TraceLogMaxFileSizeInMB);

            // ファイルターゲットを指定します
            sb.AppendLine("ADD TARGET package0.event_file(");

            // 出力ファイルパスを指定します
            sb.AppendLine("SET filename = N'" + dataFilePath + "',");

            // トレースログ最大ファイルサイズ
            sb.AppendLine(" max_file_size = (" + this.sqlConfig.TraceLogMaxFileSizeInMB.ToString() + "),");
            // 最大世代ファイル数(サイズで取得開始対象ファイル数計算)
            sb.AppendLine(" max_rollover_files = (" + max_rollover_files.ToString() + ")) ");

            // イベントセッション にオプション
            sb.AppendLine("WITH(");

            // Session options: a 4096 KB event buffer, single events may be dropped rather than
            // blocking, buffers are flushed within 30 seconds, and STARTUP_STATE ON restarts the
            // session when the server starts.
            sb.AppendLine("MAX_MEMORY = 4096 KB,");

            sb.AppendLine(" EVENT_RETENTION_MODE = ALLOW_SINGLE_EVENT_LOSS,");

            sb.AppendLine(" MAX_DISPATCH_LATENCY = 30 SECONDS,");

            sb.AppendLine(" MAX_EVENT_SIZE = 0 KB,");

            sb.AppendLine(" MEMORY_PARTITION_MODE = NONE,");

            sb.AppendLine(" TRACK_CAUSALITY = OFF,");

            sb.AppendLine(" STARTUP_STATE = ON)");

            var ret = sb.ToString();

            return ret;
        }

        /// <summary>
        /// Returns "(...) " holding one match per non-blank value, or an empty string when the
        /// filter is null, has no values or has only blank ones, so the caller omits it. Permit
        /// joins positive matches with OR, and any other type joins NOT matches with AND. Values
        /// are tested after trimming but written untrimmed.
        /// </summary>
        private string CreateExFilterItem(SqlTraceFilter filter, string columnname)
        {
            StringBuilder sb = new StringBuilder();
            if (filter != null
                    && filter.Values != null
                    && filter.Values.Count > 0)
            {
                var validFilter = filter.Values.FindAll(f => !string.IsNullOrEmpty(f.Trim()));
                if (validFilter.Count > 0)
                {
                    var FILTER_Match = "";
                    var FILTER_AndOr = "";
                    var FILTER_Not = "";
                    if (filter.FilterType == SqlTraceFilterType.Permit)
                    {
                        FILTER_Match = "sqlserver.like_i_sql_unicode_string";
                        FILTER_AndOr = "OR";
                        FILTER_Not = "";
                    }
                    else
                    {
                        FILTER_Match = "sqlserver.like_i_sql_unicode_string";
                        FILTER_AndOr = "AND";
                        FILTER_Not = "NOT";
                    }

                    var isFirst = true;
                    foreach (var item in validFilter)
                    {
                        string term = "";
                        if (isFirst)
                        {
                            isFirst = false;
                            term = "";
                        }
                        else
                        {
                            term = FILTER_AndOr;
                        }
                        sb.AppendFormat(EX_EVEMT_SETFILTER_FORMAT, term, FILTER_Not, FILTER_Match, columnname, SqlAuditorUtils.EscapeFilterValue(item), Environment.NewLine);
                    }
                }
            }
            return sb.Length > 0 ? "(" + sb.ToString() + ") " : "";
        }

        /// <summary>
        /// Kept as a separate name, but it only logs and then stops and drops every session in the
        /// list.
        /// </summary>
        private void DeleteExEvent(IEnumerable<SqlEventInfo> alogEventInfos)
        {
            this.logger.Info("Current exEvent definitions being deleted.");
            this.StopEventInfo(alogEventInfos);
        }

        /// <summary>
        /// Trace Log 出力フォルダを消します
        /// </summary>
        public void DeleteTraceLogOutputFolder()
        {
            // Trace Output Folder will be deleted out.
            LoggedIO.DeleteDirectory(this.sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams), true, null);
        }

        /// <summary>
        /// An iterator, so none of this runs until the caller enumerates it, which Get does with
        /// ToList. Steps: raise the ratio for each previously recorded file that has disappeared,
        /// optionally rotate to a new session, save the current sessions, then yield the folder's
        /// prefixed .xel files not held by a running session.
        /// </summary>
        private IEnumerable<SqlCollectedFile> EnumerateEventFilePathToCollect(List<SqlEventInfo> currentAlogEventInfo, double ratio)
        {
            var systemData = FileUtil.Exists(this.systemFilePath)
                    ? SerializerUtil.LoadFromXml<SqlSystemStatus>(this.systemFilePath)
                    : new SqlSystemStatus();

            foreach (var prevEventInfo in systemData.LatestEventInfoList)
            {
                // Agent collection uses the recorded server path directly. Other types turn it
                // into a UNC path on the connect name.
                string prevEventFilePath = (this.sqlConfig.CollectionType == CollectionType.Agent)
                ? prevEventInfo.FilePath
                : CollectorUtil.ConstructUncPath(prevEventInfo.FilePath, this.sqlConfig.ConnectName);
                var prevEventFileNotFound = !FileUtil.Exists(prevEventFilePath);
                if (prevEventFileNotFound)
                {
                    this.logger.LogMessage(MessageID.ACV_W_6110, prevEventInfo.FilePath);
                    // Each missing file raises the ratio once: below 0.5 it doubles, from 0.5 up
                    // it adds 0.1, capped at 1.0. For example, 0.3 with two missing files becomes
                    // 0.6 and then 0.7.
                    if (ratio >= 0.5)
                        ratio = Math.Min(ratio + 0.1, 1.0);
                    else
                        ratio *= 2;
                    this.logger.Info("Change SQL Server extended event session ratio ({0:P})", ratio);
                }
            }

            // Both stay null unless rotation runs below, and then no returned file gets a DiffKey.
            long? diffKeySeqNo = null;
            string prevEventFileName = null;

            // Update Extended Event by rolling over log files.
            if (this.sqlConfig.RotatesLatestRawLog && this.sqlConfig.OutKinds.HasFlag(SqlOutKinds.All))
            {
                // The new session starts before the old ones stop, so for a short time both record
                // the same events. The smallest event_sequence in the new file marks where the old
                // file's records become duplicates.
                this.logger.Info("Rotating latest event file...");

                // 現在元になっているイベント情報があるとき
                if (currentAlogEventInfo.Count > 0)
                {
                    // 1 new Extended Event begin
                    var createdEventName = this.CreateExEvent(ratio);
                    // Duplicateキー取得
                    diffKeySeqNo = this.GetEventSequenceOfEventRecordHead(createdEventName);
                    this.logger.Info("Create new exEvent: Name={0}, Head EventSequence={1}", createdEventName, diffKeySeqNo);

                    // 2 previous exent name and file name
                    var prevEventInfo = currentAlogEventInfo.OrderByDescending(ei => ei.Name).FirstOrDefault();
                    // All names share the prefix and end in a yyyyMMddHHmmss stamp, so the
                    // greatest name belongs to the latest of the sessions that were running
                    // before.
                    if (prevEventInfo != null)
                        prevEventFileName = Path.GetFileName(prevEventInfo.FilePath);
                    this.logger.Info("previous event : File={0}", prevEventFileName);

                    // previous exEvent being stopped 
                    this.StopEventInfo(currentAlogEventInfo);
                    System.Threading.Thread.Sleep(3000);
                }
            }

            // update current event
            var newCurrentAlogEventInfos = this.GetExecutingALogEventInfo().ToList();
            // Stores the sessions running now. The next call reads them back as the previous list
            // when it checks for missing files.
            systemData.LatestEventInfoList = newCurrentAlogEventInfos;
            SerializerUtil.SaveToXml(this.systemFilePath, systemData);

            // create a list of file names from new current event definition for exclusion comparison
            var newAlogEventFileNames =
                    newCurrentAlogEventInfos.Select(ei => Path.GetFileName(ei.FilePath)?.ToLower()).ToList();

            // Find target event files to be collected with exclusion.
            var searchPattern = this.sqlConfig.EventFileNamePrefix + "*" + SqlEventConfiguration.EVENT_FILE_EXTENSION;
            // Matches prefix*.xel and skips files whose lower-cased name equals that of any
            // running session's file.
            var folderPath = this.sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams);
            foreach (var fileInfo in
                new DirectoryInfo(folderPath)
                    .GetFiles(searchPattern)
                    .Where(fi => !newAlogEventFileNames.Contains(fi.Name.ToLower())))
            {
                var res = new SqlCollectedFile { LogFilePath = fileInfo.FullName };
                // Only the previous session's file, compared case-insensitively, gets the cut-off
                // sequence number. Its records from that number onward duplicate the new
                // session's.
                if (prevEventFileName != null && prevEventFileName.EqualsCI(fileInfo.Name))
                {
                    res.DiffKey = diffKeySeqNo;
                    this.logger.Info("the following event file duplicated records (EventSequence >= {0}) will be cut on translation. [{1}]", diffKeySeqNo, prevEventFileName);
                }

                yield return res;
            }
        }

        /// <summary>
        /// Reads the named session's event file through sys.fn_xe_file_target_read_file and returns
        /// the smallest event_sequence action value. It returns null when the session has no file
        /// target, no rows or only NULL values.
        /// </summary>
        private long? GetEventSequenceOfEventRecordHead(string eventName)
        {
            // Extended Event From ReadFile
            const string ExecQuery =
@"SELECT (SELECT MIN(CAST(event_data AS XML).value('(event/action[@name=""event_sequence""]/value)[1]', 'bigint')) EventSequence FROM sys.fn_xe_file_target_read_file (paths.fileName, null, null, null))FROM (SELECT s.name, CAST(t.target_data AS XML).value('(EventFileTarget/File/@name)[1]', 'VARCHAR(MAX)') fileName FROM  sys.dm_xe_sessions s, sys.dm_xe_session_targets t WHERE s.address = t.event_session_address AND name = @eventname AND CAST(t.target_data AS XML).value('(EventFileTarget/File/@name)[1]', 'VARCHAR(MAX)') IS NOT NULL) AS paths";

            using (var conn = CreateConnection())
            using (var cmd = this.CreateCommand(conn, ExecQuery))
            {
                // The parameter is added after CreateCommand has logged the parameter list, so
                // this value does not appear in the start log line.
                cmd.Parameters.Add(new SqlParameter("@eventname", eventName));
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (!dr.IsDBNull(0))
                            return dr.GetInt64(0);
                    }

                    return null;
                }
            }
        }

        /// <summary>
        /// For each session, stops it and then drops it. An exception from either statement
        /// propagates and leaves the remaining sessions untouched.
        /// </summary>
        private void StopEventInfo(IEnumerable<SqlEventInfo> alogEventInfos)
        {
            foreach (var eventInfo in alogEventInfos)
            {
                this.logger.Info("Target exEvent definition found. [Name={0}, FilePath={1}]", eventInfo.Name, eventInfo.FilePath);

                this.logger.Info("stop exEvent session.");
                // Stop Exteded Event Session
                this.ExecuteNonQuery(String.Format(EX_EVENT_STOP_FORMAT, eventInfo.Name));
                // Delete a Session For Halting Fail.
                this.logger.Info("delete exEvent.");
                this.ExecuteNonQuery(String.Format(EX_EVENT_DELETE_FORMAT, eventInfo.Name));
            }
        }

        /// <summary>
        /// Every call opens a new impersonated connection, and each caller disposes it with using.
        /// </summary>
        private SqlConnection CreateConnection()
        {
            return this.sqlConfig.ConnectionConfig.OpenWithImpersonate();
        }

        private int ExecuteNonQuery(string query)
        {
            using (SqlConnection conn = this.CreateConnection())
            using (SqlCommand cmd = this.CreateCommand(conn, query))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Logs the command text, the parameters present at creation and the timeout under a short
        /// id. It then hooks StatementCompleted to log the elapsed time since creation under the
        /// same id.
        /// </summary>
        private SqlCommand CreateCommand(SqlConnection conn, string commandText)
        {
            var command = this.sqlConfig.ConnectionConfig.CreateCommand(conn, commandText, this.sqlConfig.CommandTimeout);
            var commandParameters = string.Join(", ", command.Parameters.Cast<IDataParameter>().Select(p => string.Format("@{0}={1}", p.ParameterName, p.Value)));

            var sw = System.Diagnostics.Stopwatch.StartNew();
            // The first four characters of a new GUID are enough to pair the start and finish log
            // lines.
            var executionId = Guid.NewGuid().ToString().Substring(0, 4);
            this.logger.Info("SQL execution started. [exec_id={0}][{1}][{2}][{3}]", executionId, command.CommandText, commandParameters, command.CommandTimeout);
            command.StatementCompleted += (sender, e) =>
            {
                this.logger.Info("SQL execution(command) finished. [exec_id={0}][{1}][{2}sec]", executionId, "completed", sw.Elapsed.TotalSeconds);
            };
            return command;
        }
    }
}
