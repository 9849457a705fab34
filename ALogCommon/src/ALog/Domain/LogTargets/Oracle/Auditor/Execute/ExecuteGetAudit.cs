/*
 * Connects to an Oracle database, reads its current audit-related parameters, and builds the list
 * of audit statements that reflect them. The helper objects built in the constructor all share one
 * DbSupprt connection. Execute opens it, gathers the statements in a fixed order, and always
 * disconnects. A failure is logged and yields null instead of a list.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{

    public class ExecuteGetAudit
    {
        private OracleAuditorParam mParam;

        private ALog.Domain.Common.Data.Oracle.DbSupprt mDbs;
        private Query.DbParameter mDbParameter;
        private Query.QueryGenerator mQueryGenerator;
        private Query.QueryConstructor mQueryConstructor;

        /// <summary>
        /// The parameter reader, query generator and constructor all use the same DbSupprt
        /// instance, so they run on the connection that Execute opens.
        /// </summary>
        public ExecuteGetAudit(OracleAuditorParam param)
        {
            mParam = param;

            mDbs = new ALog.Domain.Common.Data.Oracle.DbSupprt(mParam, mParam.mLogger);
            mDbParameter = new Query.DbParameter(mDbs);
            mQueryGenerator = new Query.QueryGenerator(mParam, mDbs);
            mQueryConstructor = new Query.QueryConstructor(mParam, mDbs, mQueryGenerator);
        }

        public List<string> Execute()
        {
            mParam.mLogger.Info($"Get audit setting start. [{mParam.ServerName}\\{mParam.InstanceName}{(string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName)}]");
            try
            {
                mDbs.connect();

                List<string> auditQueries = new List<string>();
                // The list is filled in place; GetSqlSet hands back the same mParam it already
                // holds.
                mParam = GetSqlSet(auditQueries);

                mParam.mLogger.Info("Get audit setting successful.");
                return auditQueries;
            }
            catch (Exception e)
            {
                // On error the exception is logged under ACV_E_4004, and the null after the
                // finally block is returned once disconnect has run.
                mParam.mLogger.LogMessage(ALog.Domain.Common.MessageID.ACV_E_4004, e);
            }
            finally
            {
                mDbs.disconnect();
            }

            return null;
        }

        private OracleAuditorParam GetSqlSet(List<string> auditQueries)
        {
            // Each statement is built from the parameter's current value in the database, so
            // connect must already have succeeded.
            string SysPriv = mDbParameter.ConstructSelectParameter("audit_sys_operations");//SYSDBAで自動監査を収集する場合は1
            auditQueries.Add(Query.QueryGeneratorSt.CreateAuditQuerySysDbaKansa(SysPriv));
            mParam.mLogger.Info("Query for creating SYSDBA auditing has been set.");

            string AuditTrailDb = mDbParameter.ConstructSelectParameter("audit_trail");//DBAで強制監査を収集する場合はDB以外、もしくはOS以外のいづれかを設定
            auditQueries.Add(Query.QueryGeneratorSt.CreateAuditQuerySystemAudit(AuditTrailDb));
            mParam.mLogger.Info("Query for creating mandatory auditing has been set.");

            string AuditFileDest = mDbParameter.ConstructSelectParameter("audit_file_dest");//採取対象となる監査ログが出力されているディレクトリ
            auditQueries.Add(Query.QueryGeneratorSt.CreateAuditQueryAuditFileDest(AuditFileDest));
            mParam.mLogger.Info("Query for setting directory for audit log has been set.");

            // The order is the SYSDBA, mandatory and file-destination statements, then the object
            // audits, then the combined statement and privilege audits.
            List<string> objectAudit = mQueryConstructor.ConstructSetAuditObjectAll();//スキーマ オブジェクト監査一括対応
            auditQueries.AddRange(objectAudit);

            List<string> bunAudit = mQueryConstructor.ConstructSetAuditBunKansa();//文監査監査一括対応
            mParam.mLogger.Info("Query for creating statement auditing has been set. [" + bunAudit.Count + "]");

            List<string> kengenAudit = mQueryConstructor.ConstructSetAuditKengenKansa();//権限監査一括対応
            mParam.mLogger.Info("Query for creating privilege auditing has been set. [" + kengenAudit.Count + "]");

            // The statement-audit and privilege-audit lists are logged separately by count and
            // then combined into one list through Util.MargArrayList.
            auditQueries.AddRange(Utils.Util.MargArrayList(bunAudit, kengenAudit));

            return mParam;
        }
    }
}
