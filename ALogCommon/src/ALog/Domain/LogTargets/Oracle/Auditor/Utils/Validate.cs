/*
 * Checks whether the connected database user holds the system and object privileges needed.
 * Session privileges from SESSION_PRIVS are compared against fixed lists loaded into the shared
 * auditPrivs field. Object grants from USER_TAB_PRIVS_RECD are checked through ValidateSt, except
 * for SYS. ValidateSt.CheckErrorProvs turns all missing items into a verdict and a comma-separated
 * list.
 */
using ALog.Domain.Common;
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.Common.Data.Oracle;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Utils
{
    public class Validate
    {
        /// <summary>
        /// Scratch list that each IsEnogh method clears and refills before comparing, so calls on
        /// one instance must not overlap.
        /// </summary>
        private List<String> auditPrivs = new List<string>();
        /// <summary>
        /// Only the OS type also requires DELETE on AUD$.
        /// </summary>
        private TRACE_OUT_TYPE TraceOutType = TRACE_OUT_TYPE.OS;
        private DbSupprt mDbs = null;

        public Validate(DbSupprt dbs, TRACE_OUT_TYPE traceOutType)
        {
            mDbs = dbs;
            TraceOutType = traceOutType;
        }

        /// <summary>
        /// Returns true with an empty errorPrivs when nothing is missing. Missing names are
        /// gathered in a fixed order: get-info, directory and audit privileges, then UTL_FILE,
        /// V_$INSTANCE, V_$SESSION and AUD$. For example, lacking AUDIT ANY and UTL_FILE execute
        /// gives false and "AUDIT ANY,EXECUTE ON UTL_FILE".
        /// </summary>
        public bool CheckPrivs(string oracleUser, out string errorPrivs)
        {
            List<String> privs = new List<String>();
            List<String> sessionPrivileges = ConstructSessionPrivileges();

            privs.AddRange(IsEnoghPrivsForGetInfo(sessionPrivileges));
            privs.AddRange(IsEnoghPrivsFroCheckDir(sessionPrivileges));
            privs.AddRange(IsEnoghPrivsForAudit(sessionPrivileges));

            if (ValidateSt.UserChek(oracleUser)==false)
            {
                ArrayList userTblPrivs = ConstructUserTblPriv();

                privs.AddRange(ValidateSt.IsEnoghPrivsForFileAccess(userTblPrivs));
                privs.AddRange(ValidateSt.IsEnoghPrivs_On_V_INSTANCE(userTblPrivs));
                privs.AddRange(ValidateSt.IsEnoghPrivs_On_V_SESSION(userTblPrivs));

                if (TraceOutType == TRACE_OUT_TYPE.OS)
                {
                    privs.AddRange(ValidateSt.IsEnoghPrivsForSysAudDel(userTblPrivs));
                }
            }
            return ValidateSt.CheckErrorProvs(privs, out errorPrivs);
        }


        /// <summary>
        /// SYS passes without a query. Any other user needs DELETE on AUD$, and the
        /// missing-privilege text is discarded.
        /// </summary>
        public bool CheckPrivsForSysAudDel(string oracleUser)
        {
            if (ValidateSt.UserChek(oracleUser))
            {
                return true;
            }
            List<String> privs = new List<String>();
            ArrayList userTblPrivs = ConstructUserTblPriv();

            privs.AddRange(ValidateSt.IsEnoghPrivsForSysAudDel(userTblPrivs));

            String errorPrivs;
            return ValidateSt.CheckErrorProvs(privs, out errorPrivs);
        }

        /// <summary>
        /// Returns the first column of the first row, or an empty string if the query or the
        /// indexing throws.
        /// </summary>
        private string GetCurrentPdb()
        {
            try
            {
                DataTable row = mDbs.excuteQuery("SELECT SYS_CONTEXT('userenv', 'con_name') FROM dual;");
                return row.Rows[0].ItemArray[0].ToString();
            }
            catch
            {

            }
            return "";
        }


        private void ClearAuditPrivs()
        {
            auditPrivs.Clear();
        }

        private void CreatePrivsrGetInfoUpper8()
        {
            auditPrivs.Add("CREATE SESSION");
            auditPrivs.Add("SELECT ANY TABLE");
        }
        private void CreatePrivsForAuditUpper8()
        {
            auditPrivs.Add("ADMINISTER DATABASE TRIGGER");
            auditPrivs.Add("ALTER SYSTEM");
            auditPrivs.Add("AUDIT ANY");
            auditPrivs.Add("AUDIT SYSTEM");
            auditPrivs.Add("CREATE ANY TRIGGER");
            auditPrivs.Add("DROP ANY TRIGGER");
            auditPrivs.Add("SELECT ANY DICTIONARY");
        }

        private void CreatePrivsForCheckDirUpper8()
        {
            auditPrivs.Add("CREATE ANY DIRECTORY");
            auditPrivs.Add("DROP ANY DIRECTORY");
        }
        /// <param name="priv">動作中のユーザが有する権限のリストを渡す</param>
        private List<String> IsEnoghPrivsForGetInfo(List<string> priv)
        {
            // Clearing first keeps an earlier check's items out of this comparison. IsContainAll
            // builds a new list, so later clears leave this result intact.
            ClearAuditPrivs();
            CreatePrivsrGetInfoUpper8();
            return ALog.Domain.LogTargets.Oracle.Auditor.Utils.Util.IsContainAll(auditPrivs, priv);
        }
        /// <param name="priv">動作中のユーザが有する権限のリストを渡す</param>
        private List<String> IsEnoghPrivsForAudit(List<string> priv)
        {
            ClearAuditPrivs();
            CreatePrivsForAuditUpper8();
            return ALog.Domain.LogTargets.Oracle.Auditor.Utils.Util.IsContainAll(auditPrivs, priv);
        }
        /// <param name="priv">動作中のユーザが有する権限のリストを渡す</param>
        private List<String> IsEnoghPrivsFroCheckDir(List<string> priv)
        {
            ClearAuditPrivs();
            CreatePrivsForCheckDirUpper8();
            return ALog.Domain.LogTargets.Oracle.Auditor.Utils.Util.IsContainAll(auditPrivs, priv);
        }

        private List<string> ConstructSessionPrivileges()
        {
            List<string> privs = new List<string>();
            DataTable row = mDbs.excuteQuery("SELECT PRIVILEGE FROM SESSION_PRIVS;");
            foreach (System.Data.DataRow line in row.Rows)
            {
                string str = line.ItemArray[0].ToString();
                // Upper-casing lets the exact comparison against the upper-case privilege names
                // match.
                privs.Add(str.ToUpper());
            }
            return privs;
        }

        private ArrayList ConstructUserTblPriv()
        {
            ArrayList list = new ArrayList();
            DataTable row = mDbs.excuteQuery("SELECT * FROM USER_TAB_PRIVS_RECD;");
            foreach (System.Data.DataRow line in row.Rows)
            {
                ArrayList nw = new ArrayList();
                // Keeps the first five columns of each row, upper-cased. ValidateSt reads index 1
                // as the object and index 3 as the privilege, so this relies on the column order
                // that SELECT * returns.
                nw.Add(line.ItemArray[0].ToString().ToUpper());
                nw.Add(line.ItemArray[1].ToString().ToUpper());
                nw.Add(line.ItemArray[2].ToString().ToUpper());
                nw.Add(line.ItemArray[3].ToString().ToUpper());
                nw.Add(line.ItemArray[4].ToString().ToUpper());
                list.Add(nw);
            }
            return list;
        }
    }
}
