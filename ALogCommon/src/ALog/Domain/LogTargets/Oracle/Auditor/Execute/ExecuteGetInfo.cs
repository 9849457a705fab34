/*
 * Gathers descriptive information about an Oracle database or pluggable database for audit
 * collection, after first checking that the configured user has the needed privileges and that the
 * CDB setting matches the database. Execute owns the connection lifetime and runs the checks in
 * order, and GetInfo runs the queries and validates them. Every exception propagates to the caller
 * once the connection has been closed.
 */
using System;
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Oracle.Auditor.Query;
using ALog.Domain.LogTargets.Oracle.Auditor.Utils;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{
    public class ExecuteGetInfo
    {
        private OracleAuditorParam mParam;
        private DbSupprt mDbs;
        private DbParameter mDbParameter;
        private Validate mValidate;
        private QueryGenerator mQueryGenerator;
        private QueryConstructor mQueryConstructor;

        /// <summary>
        /// All helpers share the one DbSupprt; Validate also receives the trace output type.
        /// </summary>
        public ExecuteGetInfo(OracleAuditorParam param)
        {
            mParam = param;

            mDbs = new DbSupprt(mParam, mParam.mLogger);
            mDbParameter = new DbParameter(mDbs);
            mValidate = new Validate(mDbs, mParam.TraceOutType);
            mQueryGenerator = new QueryGenerator(mParam, mDbs);
            mQueryConstructor = new QueryConstructor(mParam, mDbs, mQueryGenerator);
        }

        public ResultGetInfo Execute()
        {
            mParam.mLogger.Info($"GetInfo start. [{mParam.ServerName}\\{mParam.InstanceName}{(string.IsNullOrEmpty(mParam.DbName) ? "" : "\\" + mParam.DbName)}]");
            ResultGetInfo tb = null;

            try
            {
                mDbs.connect();

                // The privilege check runs first. On failure its explanation string becomes the
                // detail of ACV_E_4006.
                if (!mValidate.CheckPrivs(mParam.OracleUser, out string reString))
                {
                    throw new ALogUseCaseException(ALog.Domain.Common.MessageID.ACV_E_4006, reString);
                }

                // A target that is not configured as a CDB but turns out to be one is rejected
                // with ACV_E_4015; the opposite mismatch is not checked here.
                if (!mParam.IsCDB && DbContainerSt.CheckCDB(mDbs))
                {
                    throw new ALogUseCaseException(ALog.Domain.Common.MessageID.ACV_E_4015);
                }

                // GetInfo leaves tb null and returns false when any required value is empty, and
                // that case is turned into an exception here.
                if (!GetInfo(mParam.IsCDB, mParam.DbName, ref tb))
                {
                    throw new InvalidOperationException("GetInfo failed. A required value could not be retrieved.");
                }

                mParam.mLogger.Info("GetInfo successful. ");
            }
            finally
            {
                mDbs.disconnect();
            }
            return tb;
        }

        private bool GetInfo(bool isCDB, string dbName, ref ResultGetInfo tb)
        {

            Object inDbver = mQueryConstructor.ConstructSelectVersion();
            // Embedded NUL characters are removed from each queried value before it is used.
            string DbVer = inDbver.ToString().Replace("\0", "");//NULL以下トリミング

            Object inCs = mDbParameter.ConstructSelectParameterNls("NLS_CHARACTERSET");
            string CharacterSet = inCs.ToString().Replace("\0", "");//NULL以下トリミング

            Object inDbname = mQueryConstructor.ConstructSelectDataBase();
            // The ConstructSelectDataBase result is stored in OsVer and is later replaced by
            // ExecuteGetInfoSt.ConvertOs.
            string OsVer = inDbname.ToString().Replace("\0", "");//NULL以下トリミング

            Object inTZ = mQueryConstructor.ConstructSelectTimeZone();
            string TimeZone = inTZ.ToString().Replace("\0", "");

            Object inIName = mQueryConstructor.ConstructSelectInstanceName();
            // The instance name is upper-cased and prefixed, e.g. "orcl" gives "ORACLE.ORCL".
            string ProviderName = "ORACLE." + inIName.ToString().Replace("\0", "").ToUpper();

            string OracleGUID = "";
            string OracleDBID = "";
            string AuditDir = "";
            // GUID, DBID and audit directory are queried only for a CDB target; otherwise they
            // stay empty strings and are not validated.
            if (isCDB)
            {
                Object inSguid = mQueryConstructor.ConstructSelectGuid(dbName);
                OracleGUID = inSguid.ToString().Replace("\0", "");

                Object inSdbid = mQueryConstructor.ConstructSelectId(dbName);
                OracleDBID = inSdbid.ToString().Replace("\0", "");

                // root以外の場合はパラメータを確認
                if (dbName != "CDB$ROOT")
                {
                    // The root container skips audit_file_dest, so AuditDir stays "" for CDB$ROOT.
                    // A null parameter value also leaves AuditDir null, and the check below then
                    // fails it.
                    Object inAD = mDbParameter.ConstructSelectParameter("audit_file_dest");
                    AuditDir = inAD?.ToString();
                }
            }

            // The audit type is derived from the version string and kept as the string form of its
            // integer value.
            int iAuditType = (int)ConvertValSt.convertAuditType(DbVer);
            string AuditType = iAuditType.ToString();
            OsVer = ExecuteGetInfoSt.ConvertOs(OsVer).ToString();

            // Empty values cause a false return. The CDB identifiers are required only for a CDB
            // target, and the audit directory only for a pluggable database other than CDB$ROOT.
            if ((string.IsNullOrEmpty(OsVer)) || (string.IsNullOrEmpty(DbVer)) || 
                (string.IsNullOrEmpty(AuditType)) || (string.IsNullOrEmpty(CharacterSet)) || 
                (string.IsNullOrEmpty(TimeZone)) || (string.IsNullOrEmpty(ProviderName)) || 
                (isCDB && string.IsNullOrEmpty(OracleGUID)) || 
                (isCDB && string.IsNullOrEmpty(OracleDBID)) || 
                (isCDB && dbName != "CDB$ROOT" && string.IsNullOrEmpty(AuditDir)))
            {
                return false;
            }

            // tb is assigned only here, after every check has passed.
            tb = new ResultGetInfo
            {
                OsVer = OsVer,
                DbVer = DbVer,
                AuditType = AuditType,
                CharacterSet = CharacterSet,
                TimeZone = TimeZone,
                ProviderName = ProviderName,
                AuditDir = AuditDir,
                OracleGUID = OracleGUID,
                OracleDBID = OracleDBID
            };
            return true;
        }
    }
}
