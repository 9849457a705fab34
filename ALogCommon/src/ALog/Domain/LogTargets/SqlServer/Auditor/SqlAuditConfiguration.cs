/*
 * Manages SQL Server file-based server audits and the single server audit specification that feeds
 * them, and lists the finished audit files to collect. Create starts a new timestamped audit and
 * specification before it drops the audits that were already running. Delete drops the running
 * audits and the specification. Get enumerates .sqlaudit files and can first rotate to a fresh
 * audit. An audit counts as one of this target's when its file path contains the configured
 * prefix. A status file saves the last-seen audits between Get calls so the disk-quota ratio can
 * rise when older files have disappeared.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Common.Collector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using System.Threading;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    /// <summary>
    /// SQL server audit management class
    /// </summary>
    public partial class SqlAuditConfiguration : ISqlAuditConfiguration
    {
        /// <summary>
        /// Only one specification exists, under this fixed name; HasServerAuditSpecification,
        /// CreateSqlServerAuditSpecification and StopAuditSpecification repeat the same literal, so
        /// a rename must touch all of them.
        /// </summary>
        private const string SA_AUDIT_SPECIFICATION_NAME = "ALogServerAuditSpecification";
        /// <summary>
        /// Placeholders are the joining operator (empty for the first value), the column, the
        /// comparison, the quoted value and a newline; the first permitted value "Sales" renders as
        /// " database_name LIKE 'Sales' " followed by a newline.
        /// </summary>
        private const string SA_AUDIT_SETFILTER_FORMAT = "{0} {1} {2} '{3}' {4}";

        private const string SA_AUDIT_START_FORMAT = "ALTER SERVER AUDIT [{0}] WITH (STATE = ON)";
        private const string SA_AUDIT_STOP_FORMAT = "ALTER SERVER AUDIT [{0}] WITH (STATE = OFF)";
        private const string SA_AUDIT_DELETE_FORMAT = "DROP SERVER AUDIT [{0}]";
        /// <summary>
        /// Returns every running server audit; GetExecutingALogAuditInfo keeps only those whose
        /// file path carries this target's prefix.
        /// </summary>
        private const string SA_AUDIT_GETAUDITINFO_FORMAT = "SELECT name, audit_file_path FROM sys.dm_server_audit_status";

        private const string SA_APP_FILTER_COLUMN_NAME = "application_name";
        private const string SA_USER_FILTER_COLUMN_NAME = "server_principal_name";
        /// <summary>
        /// Besides naming the column, this constant is what CreateSaFilterItem compares against to
        /// decide whether the extra empty-name clause applies.
        /// </summary>
        private const string SA_DB_FILTER_COLUMN_NAME = "database_name";

        private const string AUDIT_FILE_EXTENSION = ".sqlaudit";

        private SqlServerLogTargetConfig sqlConfig;
        private LogTargetRuntimeParameters runtimeParams;
        private IInternalLog logger;


        /// <summary>
        /// Recomputed from the configuration on every access; the file holds the serialized
        /// SqlSystemStatus that EnumerateAuditFilePathToCollect reads and rewrites.
        /// </summary>
        private string systemFilePath => sqlConfig.GetSystemFilePath(runtimeParams);

        public SqlAuditConfiguration(SqlServerLogTargetConfig config, LogTargetRuntimeParameters runtimeParams)
        {
            logger = InternalLog.GetLogger();
            sqlConfig = config;
            this.runtimeParams = runtimeParams;
        }


        public void Create()
        {
            // At a DBVersionNumber of 10 or less no audit is configured at all; Delete (unless
            // forced) and Get apply the same cut-off.
            if (sqlConfig.DBVersionNumber <= 10)
            {
                return;
            }

            sqlConfig.GetSmbConnection().Connect();

            // The running audits are captured and materialised before CreateAudit runs, so the
            // DeleteAudit at the end drops only the older audits. Without ToList, the lazy query
            // would run again at the end and also drop the audit just created.
            var currentAlogAudits = this.GetExecutingALogAuditInfo().ToList();

            // When SystemInfo is the only kind selected, no audit is created, but any older audits
            // found are still dropped below.
            if ((sqlConfig.OutKinds != (SqlOutKinds.SystemInfo)))
            {
                var ratio = 1.0;
                // With SystemInfo also selected, the audit gets half the disk quota; for example,
                // a 10 GB quota becomes 5120 MB instead of 10240 MB in CreateSqlServerAudit.
                if (sqlConfig.OutKinds.HasFlag(SqlOutKinds.SystemInfo))
                {
                    ratio = 0.5;
                }

                var createdAuditName = CreateAudit(ratio);
                CreateServerAuditSpecification(createdAuditName);
            }

            DeleteAudit(currentAlogAudits);
        }

        public void Delete(bool isForce = false)
        {
            // isForce bypasses the version cut-off so cleanup can still be attempted.
            if ((sqlConfig.DBVersionNumber <= 10) && !isForce)
            {
                return;
            }

            try
            {
                sqlConfig.GetSmbConnection().Connect();

                var currentAlogAuditInfo = GetExecutingALogAuditInfo().ToList();
                DeleteAudit(currentAlogAuditInfo);
                // Audits are stopped and dropped first, then the shared specification.
                DeleteServerAuditSpecification();
            }
            catch (Exception ex)
            {
                // In forced mode a failure is logged as a warning and swallowed; otherwise it
                // propagates to the caller.
                if (isForce)
                {
                    logger.LogMessage(MessageID.ACV_W_6111, ex);
                }
                else
                {
                    throw;
                }
            }
        }

        public List<SqlCollectedFile> Get(double ratio)
        {
            // The P format prints the ratio as a percentage, so 0.5 appears as 50%.
            logger.Info("SQL Server audit collection start ratio ({0:P})", ratio);

            if (sqlConfig.DBVersionNumber <= 10)
            {
                return new List<SqlCollectedFile>();
            }
            sqlConfig.GetSmbConnection().Connect();

            // A missing output folder returns an empty list before the status file is read or
            // rewritten and before any rotation happens.
            if (!Directory.Exists(sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams)))
            {
                return new List<SqlCollectedFile>();
            }

            var currentAlogAuditInfo = GetExecutingALogAuditInfo().ToList();
            // EnumerateAuditFilePathToCollect is an iterator, so ToList forces its rotation and
            // status-file save to happen now, during Get, rather than whenever the caller
            // enumerates.
            return EnumerateAuditFilePathToCollect(currentAlogAuditInfo, ratio).ToList();
        }

        /// <summary>
        /// Lazy iterator: the connection and reader stay open until enumeration ends, which is why
        /// every caller materialises the result with ToList.
        /// </summary>
        private IEnumerable<SqlAuditInfo> GetExecutingALogAuditInfo()
        {
            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, SA_AUDIT_GETAUDITINFO_FORMAT))
            using (var dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    var auditName = dr.GetString(0);
                    // Audits without a file path (NULL column) cannot be this target's file audits
                    // and are skipped.
                    if (dr.IsDBNull(1)) { continue; }
                    var auditFilePath = dr.GetString(1);
                    // The prefix is compared with each '.' replaced by "%8", the same form used
                    // for the file search pattern; for example, prefix "a.b" is looked for as
                    // "a%8b". This is an ordinal, case-sensitive substring test.
                    if (auditFilePath.Contains(sqlConfig.AuditFileNamePrefix.Replace(".", "%8")))
                    {
                        var auditInfo = new SqlAuditInfo(auditName, auditFilePath);
                        yield return auditInfo;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the new audit's name. The folder is created and granted Modify for Everyone
        /// before the CREATE SERVER AUDIT statement that points at it.
        /// </summary>
        private string CreateAudit(double ratio = 0.5)
        {
            var folderPath = sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams);
            LoggedIO.CheckAndCreateDirectory(folderPath);
            logger.Info("Folder access rights being added: Everyone, Modify");
            DirectoryUtil.AddAce(folderPath, "Everyone", FileSystemRights.Modify);

            // The name is the prefix, a dash and the local time as yyyyMMddHHmmss; this
            // fixed-width stamp is what lets EnumerateAuditFilePathToCollect pick the newest audit
            // by sorting names.
            var caName = string.Format("{0}-{1:yyyyMMddHHmmss}", sqlConfig.AuditFileNamePrefix, DateTime.Now);
            var sql = CreateSqlServerAudit(caName, ratio);
            logger.Info("Create Server Audit [" + caName + "].");
            ExecuteNonQuery(sql);
            logger.Info("Begin Server Audit [" + caName + "].");
            // The audit is created disabled and then switched on here; the specification is
            // attached afterwards by CreateServerAuditSpecification.
            ExecuteNonQuery(string.Format(SA_AUDIT_START_FORMAT, EscapeIdentifier(caName)));

            return caName;
        }

        private void CreateServerAuditSpecification(string auditName)
        {
            var actions = GetAuditDefinition();
            var sql = CreateSqlServerAuditSpecification(auditName, actions);

            // The existing specification is stopped and dropped first, because a second one with
            // the fixed name cannot be created; this effectively moves the specification to the
            // new audit.
            StopAuditSpecification();
            logger.Info("Create Server Audit Specification [ALogServerAuditSpecification].");
            ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Builds the full CREATE SERVER AUDIT statement: file target, rollover count, queue delay,
        /// and an optional WHERE predicate built from the database, application and user filters.
        /// </summary>
        private string CreateSqlServerAudit(string auditName, double ratio)
        {
            var sb = new StringBuilder();

            // generate create server audit statement
            var targetFolderPathLocal = Path.GetFullPath(sqlConfig.GetTraceLogOutputFolderLocalPath(runtimeParams));
            // 逃げ文字付加
            targetFolderPathLocal = targetFolderPathLocal.Replace("'", "''");
            // Quota からファイルローテーション数を算出
            var quota = (sqlConfig.TraceLogFilesQuotaInGB * 1024L * ratio);
            // A quota at or below one file's size is raised to exactly one file's size, so the
            // rollover count is at least 1.
            if (quota <= sqlConfig.TraceLogMaxFileSizeInMB)
            {
                quota = sqlConfig.TraceLogMaxFileSizeInMB;
            }
            var ratotefiels = Math.Truncate(quota / sqlConfig.TraceLogMaxFileSizeInMB);
            // Queueの遅延時間
            var queueDelay = (sqlConfig.QueueDelay > 1000) ? sqlConfig.QueueDelay : 120000;

            sb.AppendLine("CREATE SERVER AUDIT [" + EscapeIdentifier(auditName) + "] ");
            sb.AppendLine("TO FILE ");
            sb.AppendLine("(FILEPATH = N'" + targetFolderPathLocal + "', ");
            sb.AppendLine("MAXSIZE = " + sqlConfig.TraceLogMaxFileSizeInMB.ToString() + " MB, ");
            sb.AppendLine("MAX_ROLLOVER_FILES = " + ratotefiels.ToString() + ", ");
            sb.AppendLine("RESERVE_DISK_SPACE = OFF) ");
            sb.AppendLine("WITH ");
            sb.AppendLine(string.Format("(QUEUE_DELAY = {0}, ", queueDelay));
            sb.AppendLine("ON_FAILURE = CONTINUE) ");

            var firstFilter = true;
            var addEmpBool = false;
            // When message or error output is requested, the database filter gets an extra OR
            // clause for an empty database_name (permit mode only; see CreateSaFilterItem).
            if (sqlConfig.OutKinds.HasFlag(SqlOutKinds.MessageOutput, SqlOutKinds.ErrorOutput))
            {
                addEmpBool = true;
            }

            //
            // database_name
            //
            var saDbFilters = CreateSaFilterItem(sqlConfig.DatabaseNameFilter, SA_DB_FILTER_COLUMN_NAME, addEmpBool);
            // The first non-empty filter opens the WHERE; each later one is joined with AND. Each
            // filter arrives already wrapped in parentheses, so its own OR/AND chain stays
            // grouped.
            if (!string.IsNullOrEmpty(saDbFilters))
            {
                sb.AppendLine("WHERE ");
                sb.Append(saDbFilters);
                firstFilter = false;
            }

            //
            // application_name
            //
            if (sqlConfig.DBVersionNumber >= 14)
            {
                var saAppFilters = CreateSaFilterItem(sqlConfig.ApplicationNameFilter, SA_APP_FILTER_COLUMN_NAME);
                if (!string.IsNullOrEmpty(saAppFilters))
                {
                    if (firstFilter)
                    {
                        sb.AppendLine("WHERE ");
                        sb.Append(saAppFilters);
                        firstFilter = false;
                    }
                    else
                    {
                        sb.Append("AND ");
                        sb.Append(saAppFilters);
                    }
                }
            }

            //
            // server_principal_name
            //
            var saUserFilters = CreateSaFilterItem(sqlConfig.UserNameFilter, SA_USER_FILTER_COLUMN_NAME);
            // The user filter is the last one, so firstFilter is not updated after it.
            if (!string.IsNullOrEmpty(saUserFilters))
            {
                if (firstFilter)
                {
                    sb.AppendLine("WHERE ");
                    sb.Append(saUserFilters);
                }
                else
                {
                    sb.Append("AND ");
                    sb.Append(saUserFilters);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns "" for a null filter, null or empty values, or values that are all blank;
        /// otherwise it returns a parenthesised chain. For example, Permit ["A","B"] yields LIKE
        /// 'A' OR LIKE 'B', and Deny yields NOT LIKE 'A' AND NOT LIKE 'B'.
        /// </summary>
        private string CreateSaFilterItem(SqlTraceFilter filter, string columnname, bool addEmptyValue = false)
        {
            var sb = new StringBuilder();

            if ((filter != null) && (filter.Values != null) && (filter.Values.Count > 0))
            {
                // remove empty value
                var filterValues = filter.Values.FindAll(f => !string.IsNullOrEmpty(f.Trim()));

                if (filterValues.Count > 0)
                {
                    var operand = "";
                    var logicalOp = "";
                    if (filter.FilterType == SqlTraceFilterType.Permit)
                    {
                        operand = "LIKE";
                        logicalOp = "OR";
                    }
                    else
                    {
                        operand = "NOT LIKE";
                        logicalOp = "AND";
                    }

                    var isFirst = true;

                    foreach (var filterValue in filterValues)
                    {
                        string ex;
                        if (isFirst)
                        {
                            isFirst = false;
                            ex = "";
                        }
                        else
                        {
                            ex = logicalOp;
                        }

                        // Each value is passed through SqlAuditorUtils.EscapeFilterValue before
                        // being placed between single quotes.
                        sb.AppendFormat(SA_AUDIT_SETFILTER_FORMAT, ex, columnname, operand, SqlAuditorUtils.EscapeFilterValue(filterValue), Environment.NewLine);
                    }


                    // The extra clause is added only for the database column in permit mode, and
                    // only when the caller asked for it; it ORs in an equality test against an
                    // empty literal.
                    if (addEmptyValue && filter.FilterType == SqlTraceFilterType.Permit && SA_DB_FILTER_COLUMN_NAME.Equals(columnname))
                    {
                        sb.AppendFormat(SA_AUDIT_SETFILTER_FORMAT, "OR", columnname, "=", "", Environment.NewLine);
                    }
                }
            }

            // The result ends with a newline so the next "AND " or the end of the statement starts
            // on its own line.
            return sb.Length > 0 ? "(" + sb.ToString() + ")" + Environment.NewLine : "";
        }

        private bool HasServerAuditSpecification()
        {
            var ret = false;
            var sql = "SELECT name FROM sys.server_audit_specifications WHERE name='ALogServerAuditSpecification'";

            using (var conn = CreateConnection())
            using (var cmd = CreateCommand(conn, sql))
            using (var dr = cmd.ExecuteReader())
            {
                // HasRows is true as soon as one row exists with the fixed specification name.
                ret = dr.HasRows;
            }

            return ret;
        }

        private string CreateSqlServerAuditSpecification(string auditName, List<string> actions)
        {
            var sb = new StringBuilder();

            sb.AppendLine("CREATE SERVER AUDIT SPECIFICATION [ALogServerAuditSpecification] ");
            sb.AppendLine("FOR SERVER AUDIT [" + EscapeIdentifier(auditName) + "] ");

            // A comma follows every ADD clause except the last. An empty actions list produces no
            // ADD clauses at all.
            foreach (var action in actions.Select((v, i) => new { v, i }))
            {
                var ex = ((action.i == (actions.Count - 1)) ? "" : ",");
                sb.AppendLine("ADD (" + action.v + ")" + ex + " ");
            }

            sb.AppendLine("WITH (STATE = ON) ");

            return sb.ToString();
        }

        /// <summary>
        /// This only issues ALTER and DROP statements for the given audits; it performs no file
        /// operations.
        /// </summary>
        private void DeleteAudit(IEnumerable<SqlAuditInfo> alogAuditInfos)
        {
            logger.Info("Current Audit definitions being deleted.");
            StopAuditInfo(alogAuditInfos);
        }

        private void DeleteServerAuditSpecification()
        {
            logger.Info("Current Server Audit Specification being deleted.");
            StopAuditSpecification();
        }

        public void DeleteTraceLogOutputFolder()
        {
            // Deletes the output folder through the access path; none of the methods shown here
            // call it.
            LoggedIO.DeleteDirectory(sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams), true);
        }


        private IEnumerable<SqlCollectedFile> EnumerateAuditFilePathToCollect(List<SqlAuditInfo> currentAlogAuditInfo, double ratio)
        {
            // Load the contents of the previous collected log system file.
            SqlSystemStatus systemData;
            // Without a status file, the previous-audit list starts empty, so the ratio below is
            // left unchanged on the first run.
            if (FileUtil.Exists(systemFilePath))
            {
                systemData = SerializerUtil.LoadFromXml<SqlSystemStatus>(systemFilePath);
            }
            else
            {
                systemData = new SqlSystemStatus();
            }

            // Determine the ratio of the current log to be collected by comparing the existence of log files.
            // In short, continue to increase the ratio until the old file can be read.
            foreach (var prevAuditInfo in systemData.LatestAuditInfoList)
            {
                // If the old file does not exist, it cannot be read. (Because it has already been collected or discarded)
                var prevAuditFilePath = sqlConfig.CollectionType == CollectionType.Agent
                    ? prevAuditInfo.FilePath
                    : CollectorUtil.ConstructUncPath(prevAuditInfo.FilePath, sqlConfig.ConnectName);
                var prevAuditFileNotFound = !FileUtil.Exists(prevAuditFilePath);

                if (prevAuditFileNotFound)
                {
                    logger.LogMessage(MessageID.ACV_W_6110, prevAuditInfo.FilePath);


                    // If the collection target ratio has already reached 0.5, it is raised by 0.1 at a time.
                    if (ratio >= 0.5)
                    {
                        ratio = Math.Min(ratio + 0.1, 1.0);
                    }
                    else
                    {
                        // In general, the amount of information increases exponentially, so it is doubled.
                        ratio *= 2;
                    }
                    logger.Info("Change SQL Server audit ratio ({0:P})", ratio);
                }
            }

            long? diffKeySeqNo = null;
            string prevAuditFileName = null;

            // Collect the update target log file while stopping and switching the collection target log file to get the latest log file.
            // However, if it does not correspond to trace log, it does not correspond
            if (sqlConfig.RotatesLatestRawLog && sqlConfig.OutKinds != (SqlOutKinds.SystemInfo))
            {
                logger.Info("Rotating latest audit file...");

                // Rotation needs a running audit to replace; with none running, nothing is created
                // and diffKeySeqNo stays null.
                if (currentAlogAuditInfo.Count > 0)
                {
                    // Create a new monitoring server audit and specification as a conversion temporary destination.
                    var createdAuditName = CreateAudit(ratio);
                    CreateServerAuditSpecification(createdAuditName);

                    //最上位の audit record情報を取得し、生成した最新キーの情報とする
                    diffKeySeqNo = GetAuditSequenceOfAuditRecordHead(createdAuditName);
                    logger.Info("Create new Server Audit: Name={0}, Head sequence_number={1}", createdAuditName, diffKeySeqNo);

                    // Remember the file of the previous (latest) audit
                    var prevAuditInfo = currentAlogAuditInfo.OrderByDescending(ei => ei.Name).FirstOrDefault();
                    if (prevAuditInfo != null)
                    {
                        prevAuditFileName = Path.GetFileName(prevAuditInfo.FilePath);
                    }
                    logger.Info("previous audit : File={0}", prevAuditFileName);


                    // Stop monitoring for log file switching acquisition
                    StopAuditInfo(currentAlogAuditInfo);

                    //Wait for the last event to be captured.
                    Thread.Sleep(3 * 1000);
                }

                // Collection by all cycles of log storage (including current active log file and backup file)
            }

            // The audits running after any rotation are saved as the baseline that the next call
            // checks for vanished files.
            var newCurrentAlogAuditInfos = this.GetExecutingALogAuditInfo().ToList();
            systemData.LatestAuditInfoList = newCurrentAlogAuditInfos;
            SerializerUtil.SaveToXml(systemFilePath, systemData);

            // Files of audits that are still running are excluded from collection by comparing
            // lower-cased file names.
            var newAlogAuditFileNames = newCurrentAlogAuditInfos.Select(ei => Path.GetFileName(ei.FilePath)?.ToLower()).ToList();
            var version = GetDbVersion();
            var searchPattern = sqlConfig.AuditFileNamePrefix.Replace(".", "%8") + "*" + AUDIT_FILE_EXTENSION;
            foreach (var fileInfo in new DirectoryInfo(sqlConfig.GetTraceLogOutputFolderAccessPath(runtimeParams)).GetFiles(searchPattern).Where(fi => !newAlogAuditFileNames.Contains(fi.Name.ToLower())))
            {
                var res = new SqlCollectedFile
                {
                    LogFilePath = fileInfo.FullName,
                    DbVersion = version
                };

                // Only the previous newest audit's file is given DiffKey; all other files are
                // collected whole.
                if (prevAuditFileName != null && prevAuditFileName.EqualsCI(fileInfo.Name))
                {
                    res.DiffKey = diffKeySeqNo;
                    logger.Info("the following audit file duplicated records (sequence_number >= {0}) will be cut on translation. [{1}]", diffKeySeqNo, prevAuditFileName);
                }

                yield return res;
            }
        }

        private string GetDbVersion()
        {
            using (var conn = this.CreateConnection())
            using (var cmd = this.CreateCommand(conn, "select @@VERSION"))
            using (var dr = cmd.ExecuteReader())
            {
                while (dr.Read())
                {
                    if (!dr.IsDBNull(0))
                    {
                        return dr.GetString(0);
                    }
                }
            }
            return null;
        }

        private long? GetAuditSequenceOfAuditRecordHead(string auditName)
        {
            //SQLServer2017仕様の情報取得方法
            var sql = "SELECT " +
                "(SELECT TOP 1 sequence_number " +
                    "FROM fn_get_audit_file(paths.audit_file_path, default, default) " +
                    "WHERE sequence_number IS NOT NULL " +
                ")" +
                "FROM " +
                "(SELECT audit_file_path " +
                    "FROM sys.dm_server_audit_status " +
                    "WHERE(name = @auditname)" +
                ") AS paths";
            using (var conn = this.CreateConnection())
            using (var cmd = this.CreateCommand(conn, sql))
            {
                cmd.Parameters.Add(new SqlParameter("@auditname", auditName));
                using (var dr = cmd.ExecuteReader())
                {
                    while (dr.Read())
                    {
                        if (!dr.IsDBNull(0))
                        {
                            // The value is read as Int32 and widened to the long? return type;
                            // null is returned when the audit has no path or no record yet.
                            return dr.GetInt32(0);
                        }
                    }
                }
            }
            return null;
        }

        private void StopAuditInfo(IEnumerable<SqlAuditInfo> alogAuditInfos)
        {
            foreach (var currentAuditInfo in alogAuditInfos)
            {
                logger.Info("Target Server Audit definition found. [Name={0}, FilePath={1}]", currentAuditInfo.Name, currentAuditInfo.FilePath);

                logger.Info("stop Server Audit definition.");
                // The state is set to OFF before DROP, because a server audit has to be disabled
                // before it can be dropped.
                ExecuteNonQuery(string.Format(SA_AUDIT_STOP_FORMAT, EscapeIdentifier(currentAuditInfo.Name)));

                logger.Info("delete Server Audit definition.");
                ExecuteNonQuery(string.Format(SA_AUDIT_DELETE_FORMAT, EscapeIdentifier(currentAuditInfo.Name)));
            }
        }

        private void StopAuditSpecification()
        {
            // The existence check keeps the ALTER and DROP from failing when no specification has
            // been created yet.
            if (HasServerAuditSpecification())
            {
                logger.Info("Stop Server Audit Specification [ALogServerAuditSpecification].");
                ExecuteNonQuery(@"ALTER SERVER AUDIT SPECIFICATION [ALogServerAuditSpecification] WITH(STATE = OFF) ");
                logger.Info("Delete Server Audit Specification [ALogServerAuditSpecification].");
                ExecuteNonQuery(@"DROP SERVER AUDIT SPECIFICATION ALogServerAuditSpecification");
            }
        }

        /// <summary>
        /// Doubles ']' so a name stays valid inside [ ] brackets; for example, "a]b" becomes
        /// "a]]b". Null passes through as null.
        /// </summary>
        private static string EscapeIdentifier(string name) => name?.Replace("]", "]]");

        /// <summary>
        /// Each call opens a new impersonated connection, and every caller disposes it right after
        /// a single statement or reader.
        /// </summary>
        private SqlConnection CreateConnection() => sqlConfig.ConnectionConfig.OpenWithImpersonate();


        /// <summary>
        /// Returns the affected-row count from a short-lived connection; each statement runs on its
        /// own connection.
        /// </summary>
        private int ExecuteNonQuery(string query)
        {
            using (var conn = CreateConnection())
            using (var cmd = this.CreateCommand(conn, query))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        private SqlCommand CreateCommand(SqlConnection conn, string commandText)
        {
            var cmd = sqlConfig.ConnectionConfig.CreateCommand(conn, commandText, sqlConfig.CommandTimeout);

            // Parameters are listed when the command is created, so parameters added afterwards,
            // as in GetAuditSequenceOfAuditRecordHead, do not appear in the start log.
            var parameterText = cmd.Parameters.Cast<IDataParameter>()
                .Select(p => ($"@{p.ParameterName}={p.Value}"))
                .ConcatWith(", ");

            var sw = Stopwatch.StartNew();
            // A four-character slice of a new GUID links the start and finish log lines of one
            // command.
            var executionId = Guid.NewGuid().ToString().Substring(0, 4);

            logger.Info("SQL execution started. [exec_id={0}][{1}][{2}][{3}]", executionId, cmd.CommandText, parameterText, cmd.CommandTimeout);
            // The elapsed time is measured from command creation, not from execution start, and is
            // logged once per completed statement.
            cmd.StatementCompleted += (sender, e) =>
            {
                logger.Info("SQL execution(command) finished. [exec_id={0}][{1}][{2}sec]", executionId, "completed", sw.Elapsed.TotalSeconds);
            };
            return cmd;
        }
    }
}
