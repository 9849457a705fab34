/*
 * Applies SQL Server audit changes through three configuration objects for trace, extended events
 * and audit, all built from the same server config and runtime parameters. Add and update create
 * them in trace, event, audit order. Stop and delete remove them in the same order, and delete
 * also removes the trace output folder. NeedsToUpdateAudit compares selected settings with a
 * previous configuration to decide whether to rebuild.
 */
using System;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    /// <summary>
    /// SQL Serverの監査設定を行うクラスです。
    /// </summary>
    public class SqlServerLogTargetAuditor : ILogTargetAuditor
    {
        private CompoundSqlServerLogTargetConfig config = null;

        private SqlTraceConfiguration sqlTrace;
        private SqlEventConfiguration sqlEvent;
        private SqlAuditConfiguration sqlAudit;

        public SqlServerLogTargetAuditor(CompoundSqlServerLogTargetConfig config, LogTargetRuntimeParameters runtimeParams)
        {
            this.config = config;

            this.sqlTrace = new SqlTraceConfiguration(config.Server, runtimeParams);
            this.sqlEvent = new SqlEventConfiguration(config.Server, runtimeParams);
            this.sqlAudit = new SqlAuditConfiguration(config.Server, runtimeParams);
        }

        public void StartAudit()
        {
        }

        public void StopAudit()
        {
            sqlTrace.Delete(false);
            sqlEvent.Delete(false);
            sqlAudit.Delete(false);
        }

        public void AddAudit()
        {
            sqlTrace.Create();
            sqlEvent.Create();
            sqlAudit.Create();
        }

        public void UpdateAudit()
        {
            // どうしようもならないので、一度監査を解除して作り直す
            if (config.Server.DBVersionNumber == 0)
            {
                // With version number 0, forced deletes run despite the version check, and their
                // failures are logged instead of thrown. The extended event Create that follows
                // returns early for that version, so no new session is created.
                this.sqlEvent.Delete(true);
                this.sqlAudit.Delete(true);
            }

            sqlTrace.Create();
            sqlEvent.Create();
            sqlAudit.Create();
        }

        public void DeleteAudit()
        {
            sqlTrace.Delete(false);
            sqlEvent.Delete(false);
            sqlAudit.Delete(false);
            sqlTrace.DeleteTraceLogOutputFolder();
        }

        public bool IsAuditSetAsExpected()
        {
            // Always throws, so callers cannot use this check for SQL Server.
            throw new System.NotSupportedException("Check audit is not supported at SQLServer.");
        }

        /// <summary>
        /// Returns true at the first differing version, quota, output kinds or any of the three
        /// filters. Filters are compared with Equals on the current config's objects. The folder
        /// base path is compared case-insensitively only for agentless collection. Any collection
        /// type other than Agent or Agentless throws. isAltered is never set, so reaching the end
        /// returns false.
        /// </summary>
        public bool NeedsToUpdateAudit(CompoundLogTargetConfig prev)
        {
            var prevSql = prev as CompoundSqlServerLogTargetConfig;
            if (prevSql == null)
                throw new System.ArgumentException("prev is not derived object.");

            if (config.Server.DBVersionNumber != prevSql.Server.DBVersionNumber)
                return true;

            if (config.Server.TraceLogFilesQuotaInGB != prevSql.Server.TraceLogFilesQuotaInGB)
                return true;

            if (config.Server.OutKinds != prevSql.Server.OutKinds)
                return true;

            if (!config.Server.ApplicationNameFilter.Equals(prevSql.Server.ApplicationNameFilter))
                return true;

            if (!config.Server.DatabaseNameFilter.Equals(prevSql.Server.DatabaseNameFilter))
                return true;

            if (!config.Server.UserNameFilter.Equals(prevSql.Server.UserNameFilter))
                return true;

            bool isAltered = false;

            switch (config.Server.CollectionType)
            {
                case CollectionType.Agentless:
                    {
                        if (!config.Server.TraceLogOutputFolderBasePath.EqualsCI(prevSql.Server.TraceLogOutputFolderBasePath))
                            return true;
                    }
                    break;

                case CollectionType.Agent:
                    // do nothing
                    break;

                default:
                    throw new System.ArgumentException("Invalid CollectionType");
            }

            return isAltered;
        }
    }
}
