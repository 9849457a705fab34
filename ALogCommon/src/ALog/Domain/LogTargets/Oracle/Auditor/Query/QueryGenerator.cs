/*
 * Generates user-scoped statement and privilege audit commands, plus the SYSDBA setting and the
 * PL/SQL output statement, for the Oracle auditor. The two list builders walk
 * mParam.userFilter.FilteredValue and skip any named user not found in all_users. They ask a
 * version-specific QueriesBass from GetMyQueryGenerator for the commands matching each enabled
 * audit switch. An empty filter is treated as all users by adding one empty entry to the shared
 * list, which later calls then see.
 */
using System;
using System.Collections.Generic;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Auditor.Utils;
using System.Data;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Holds only the shared parameters and database access; it keeps no other state between calls.
    /// </summary>
    public class QueryGenerator
    {

        private OracleAuditorParam mParam;
        private DbSupprt mDbs;

        public QueryGenerator(OracleAuditorParam param, DbSupprt dbs)
        {
            this.mParam = param;
            this.mDbs = dbs;
        }


        /// <summary>
        /// Sysdbaをトレースするか設定.
        /// </summary>
        public string CreateSysdbaKansa()
        {
            // The IsEnableSysdbaLog switch becomes the literal "TRUE" or "FALSE" given to the
            // SYSDBA audit setting.
            if (mParam.IsEnableSysdbaLog == true)
                return QueryGeneratorSt.CreateAuditQuerySysDbaKansa("TRUE");
            else
                return QueryGeneratorSt.CreateAuditQuerySysDbaKansa("FALSE");
        }

        /// <summary>
        /// Checks all_users for an exact, case-sensitive USERNAME match, with quotes doubled; any
        /// returned row counts as found.
        /// </summary>
        public bool IsExistsDbUser(string UserName)
        {
            string queryStr = "SELECT USERNAME FROM all_users where USERNAME = '" + (UserName == null ? UserName : UserName.Replace("'", "''")) + "';";
            DataTable dataT = mDbs.excuteQuery(queryStr);
            if (dataT.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// ユーザスキーマ情報を指定文書監査する.
        /// </summary>
        public List<string> CreateBunKansa()
        {
            string auditType = Util.AuditType(true);
            List<string> sqlList = new List<string>();

            //フィルタが0(=ALL)の時は、空文字を追加し全て分析を行う
            if (mParam.userFilter.FilteredValue.Count == 0)
                mParam.userFilter.FilteredValue.Add("");

            // Resolved once from DBVersion before the loop, whereas CreateKengenKansa resolves it
            // again for each user.
            QueriesBass queriesBass = QueryGeneratorSt.GetMyQueryGenerator(mParam.DBVersion);


            // After an empty filter gets "", the loop runs once with a blank name, which skips
            // IsExistsDbUser. The added entry stays in mParam's list, so a later call on the same
            // parameters finds Count 1 and adds nothing more.
            foreach (string UserName in mParam.userFilter.FilteredValue)
            {
                if ((!(string.IsNullOrEmpty(UserName))))
                {
                    if (IsExistsDbUser(UserName) == false)                    {
                        
                        mParam.mLogger.Info("[" + UserName + "]DB User not found. Skip BunKansa."); continue;
                    }
                }

                // whenever is derived from the user name and passed, together with auditType, to
                // every generator call for this user.
                string whenever = Util.UserType(UserName);

                // Each enabled switch adds its own statements, so one user can produce admin,
                // logon/logoff and SELECT statements. Logon and logoff share one statement.
                if (mParam.IsEnableAdminLog == true)
                {
                    sqlList.AddRange(
                        queriesBass.CreateBunKansa3(auditType, whenever));
                }

                if (mParam.IsEnableAuditLogon == true || mParam.IsEnableAuditLogoff == true)
                {
                    sqlList.Add(queriesBass.CreateLogonLogoffByStm(auditType, whenever));
                }

                if (mParam.IsEnableAuditSelect == true)
                {
                    sqlList.Add(queriesBass.createBunKansa_Select(auditType, whenever));
                }
            }
            return sqlList;
        }

        /// <summary>
        /// Mirrors CreateBunKansa for privilege auditing. Role auditing comes with the admin-log
        /// switch, and INSERT, UPDATE and DELETE each add their own statements.
        /// </summary>
        public List<string> CreateKengenKansa()
        {
            string auditType = Util.AuditType(true);
            List<string> sqlList = new List<string>();

            //フィルタが0(=ALL)の時は、空文字を追加し全て分析を行う
            if (mParam.userFilter.FilteredValue.Count == 0)
                mParam.userFilter.FilteredValue.Add("");

            foreach (string UserName in mParam.userFilter.FilteredValue)
            {
                if ((!(string.IsNullOrEmpty(UserName))))
                {
                    if (IsExistsDbUser(UserName) == false) {

                        mParam.mLogger.Info("[" + UserName + "]DB User not found. Skip KengenKansa."); continue;
                    }
                }

                string whenever = Util.UserType(UserName);


                QueriesBass queriesBass = QueryGeneratorSt.GetMyQueryGenerator(mParam.DBVersion);


                if (mParam.IsEnableAdminLog == true)
                {
                    {
                        sqlList.AddRange(queriesBass.CreateKengenKansa(auditType, whenever));


                        sqlList.AddRange(queriesBass.CreateKengenKansaRole(auditType, whenever));
                    }
                }

                if (mParam.IsEnableAuditLogon == true || mParam.IsEnableAuditLogoff == true)
                {
                    {
                        sqlList.Add(queriesBass.CreateLogonLogoffByPriv(auditType, whenever));
                    }
                }

                if (mParam.IsEnableAuditSelect == true)
                {
                    {
                        sqlList.AddRange(queriesBass.createKengenKansa_Select(auditType, whenever));
                    }
                }

                if (mParam.IsEnableAuditInsert == true)
                {
                    {
                        sqlList.AddRange(queriesBass.createKengenKansa_Insert(auditType, whenever));
                    }
                }

                if (mParam.IsEnableAuditUpdate == true)
                {
                    {
                        sqlList.AddRange(queriesBass.createKengenKansa_Update(auditType, whenever));
                    }
                }

                if (mParam.IsEnableAuditDelete == true)
                {
                    {
                        sqlList.AddRange(queriesBass.createKengenKansa_Delete(auditType, whenever));
                    }
                }
            }

            return sqlList;
        }

        /// <summary>
        /// Returns the PL/SQL output statement, built from IsCDB and GUID, when bl is true.
        /// Otherwise it returns an empty string, which CreateAudit still adds to its list.
        /// </summary>
        public string CreatePlsql(bool bl, string path8)
        {
            if (bl == true)
            {
                //PLSQL出力
                return QueryGeneratorSt.createQuery_Output_Lol_Ses(mParam.IsCDB, mParam.GUID);
            }
            else
            {
                return "";
            }
        }
    }
}
