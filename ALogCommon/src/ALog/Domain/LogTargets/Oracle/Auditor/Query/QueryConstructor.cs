/*
 * Builds lists of Oracle audit-setup SQL strings from the settings in an OracleAuditorParam and
 * from rows it reads through DbSupprt.excuteQuery. CreateAudit assembles the system-level
 * settings, directory objects, trigger and PL/SQL output statement. CreateAuditObject,
 * CreateAuditBun and CreateAuditKengen produce object, statement and privilege audit commands, and
 * the latter two delegate to the injected QueryGenerator. The Construct* methods read the current
 * audit options from the DBA_*_AUDIT_OPTS views and turn each row into set or remove commands.
 * Each ConstructSelect* method returns the first column of the first row of its query, and
 * per-owner results are keyed by the lower-cased owner name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ALog.Domain.Common;
using System.Data;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.LogTargets.Oracle.Auditor.Utils;


namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Every method reads its switches and paths from mParam and logs through mParam.mLogger, so
    /// all three constructor arguments must be usable before any method is called.
    /// </summary>
    public class QueryConstructor
    {        
        
        /// <summary>
        /// Supplies the settings that shape the generated SQL: trace paths, RAC and PDB flags,
        /// schema filters, audit switches and the logger.
        /// </summary>
        private OracleAuditorParam mParam;
        /// <summary>
        /// Runs the SELECT queries whose rows decide which audit statements are produced; generated
        /// set and remove statements are only returned, never run here.
        /// </summary>
        private DbSupprt mDbs;


        /// <summary>
        /// Supplies the user-filtered statement audits, privilege audits, the SYSDBA setting and
        /// the PL/SQL output statement; it is passed in by the caller, not created here.
        /// </summary>
        private QueryGenerator mQueryGenerator;


        /// <summary>
        /// Stores the three collaborators as given; nothing is validated or queried until a method
        /// is called.
        /// </summary>
        public QueryConstructor(OracleAuditorParam param, DbSupprt dbs, QueryGenerator queryGenerator)
        {
            this.mParam = param;
            this.mDbs = dbs;

            this.mQueryGenerator = queryGenerator;
        }

        /// <summary>
        /// Returns the setup statements in the order they are added. For a non-PDB run this is the
        /// audit_trail, SYSDBA and audit_file_dest settings (plus an event setting in one version
        /// case), then the two directory objects, the trigger and the PL/SQL output statement. That
        /// last entry is an empty string when application logging is off.
        /// </summary>
        public List<string> CreateAudit()
        {
            string TraceLogPath = "";
            string SesPath = "";

            // Without FTP info the path uses backslashes and the instance or RAC service name as
            // written. With FTP info it uses '/' and upper-cases the name. E.g. TraceOutPath_Local
            // "D:\trace" with InstanceName "orcl" gives D:\trace\orcl and D:\trace\orcl\[SES],
            // while "/trace" with FTP info gives /trace/ORCL and /trace/ORCL/[SES].
            if (mParam.ftpinfo == null)
            {
                TraceLogPath = mParam.TraceOutPath_Local + @"\" + ((mParam.IsRac) ? mParam.RacServiceName : mParam.InstanceName);
                SesPath = TraceLogPath + @"\[SES]";
            }
            else
            {
                TraceLogPath = mParam.TraceOutPath_Local + "/" + ((mParam.IsRac) ? mParam.RacServiceName.ToUpper() : mParam.InstanceName.ToUpper());
                SesPath = TraceLogPath + "/[SES]";
            }

            // The logged path is the same value passed to CreateAuditQueryAuditFileDest below.
            mParam.mLogger.Info("TraceLogPath(audit_file_dest) : " + TraceLogPath);
            mParam.mLogger.Info("SesPath : " + SesPath);

            List<string> sqlQueryList = new List<string>();


            //CreateAudit
            if ((string.IsNullOrEmpty(mParam.PdbName)) == true)
            {
                mParam.mLogger.Info("TraceOutType(audit_trail) : " + mParam.TraceOutType.ToString());

                sqlQueryList.Add(QueryGeneratorSt.CreateSystemAudit(mParam.TraceOutType, mParam.IsEnableRawSql));

                sqlQueryList.Add(mQueryGenerator.CreateSysdbaKansa());
                sqlQueryList.Add(QueryGeneratorSt.CreateAuditQueryAuditFileDest(TraceLogPath));

                if ((mParam.DBVersion.IndexOf("11.2.0.4", StringComparison.Ordinal) > -1) && (mParam.TraceOutType == TRACE_OUT_TYPE.OS))
                {
                    sqlQueryList.Add(QueryGeneratorSt.CreateEventSet());
                }
            }

            // ALOG_TRACE_DIR and ALOG_SES_DIR point at the two paths computed above, so they
            // follow the same separator and case rules.
            sqlQueryList.Add(QueryGeneratorSt.CreateDirectorySql("ALOG_TRACE_DIR", TraceLogPath));
            sqlQueryList.Add(QueryGeneratorSt.CreateDirectorySql("ALOG_SES_DIR", SesPath));
            // The trigger statement varies with whether the database is a CDB and with the stored
            // GUID.
            sqlQueryList.Add(QueryGeneratorSt.CreateQueryCreateTrigger(mParam.IsCDB, mParam.GUID));


            sqlQueryList.Add(mQueryGenerator.CreatePlsql(mParam.IsEnableAplicationLog, TraceLogPath));


            return sqlQueryList;
        }

        /// <summary>
        /// Returns object-audit statements grouped by lower-cased owner. The dictionary is empty
        /// when none of the SELECT, INSERT, UPDATE or DELETE switches is on. Each FilteredValue
        /// entry is either a bare schema name or an owner.object pair, and the two forms take
        /// separate branches below.
        /// </summary>
        public Dictionary<string, List<string>> CreateAuditObject()
        {

            Dictionary<string, List<string>> DCATblqueryObject = new Dictionary<string, List<string>>();

            if ((mParam.IsEnableAuditSelect == true) ||
               (mParam.IsEnableAuditInsert == true) ||
               (mParam.IsEnableAuditUpdate == true) ||
               (mParam.IsEnableAuditDelete == true))
            {

                foreach (string schemaName in mParam.schemaFilter.FilteredValue)
                {
                    List<string> tblsqlAuditObject = new List<string>();

                    DataTable newDT = null;

                    // Bare schema name: with a SCHEMA filter every object of each type in
                    // objectTypeList is audited. Otherwise only the objects named in FilterValue
                    // entries whose owner part equals this schema are audited.
                    if (schemaName.IndexOf(".", StringComparison.Ordinal) < 0)
                    {
       
                        if (mParam.schemaFilter.FilterType == OracleTraceFilterType.SCHEMA)
                        {
                            foreach (string objectType in QueryConstructorSt.objectTypeList)
                            {

 
                                // Passing null as the name list selects the schema's objects of
                                // this type without a name restriction; column 0 of each row is
                                // the object name.
                                newDT = mDbs.excuteQuery(QueryGeneratorSt.CreateQuerySelectSchemaObject(schemaName, objectType, null));


                                foreach (DataRow newObejectOwnerRow in newDT.Rows)
                                {
                                    tblsqlAuditObject.Add(QueryGeneratorSt.CreateObjectKansa(mParam, schemaName, newObejectOwnerRow.ItemArray[0].ToString(), objectType));
                                }


                            }


                        }
                        else
                        {

                            string useFilterCheckValue = "";
                            // Builds a quoted, comma-joined name list with case-sensitive owner
                            // matching. E.g. FilterValue {"HR.EMP", "HR.DEPT", "SCOTT.X", "HR"}
                            // for schema HR gives 'EMP','DEPT', after the trailing comma is
                            // trimmed. SCOTT.X has another owner and HR has no dot, so both are
                            // skipped.
                            foreach (string filterValue in mParam.schemaFilter.FilterValue)
                            {
                                if (filterValue.IndexOf(".", StringComparison.Ordinal) < 0)
                                {
                                    continue;
                                }

                                string splitOwner = filterValue.Split('.')[0];
                                if (splitOwner != schemaName)
                                {
                                    continue;
                                }
                                useFilterCheckValue = useFilterCheckValue + "'" + filterValue.Split('.')[1] + "',";
                            }

                            // The trim runs only when at least one name was appended. If nothing
                            // matched, the empty text goes to CreateQuerySelectSchemaObject
                            // unchanged.
                            if (!string.IsNullOrEmpty(useFilterCheckValue))
                            {
                                //2015 06/26 Oracle12c対応 最後のカンマを除く
                                useFilterCheckValue = useFilterCheckValue.Substring(0, useFilterCheckValue.Length - 1);
                            }

                            foreach (string objectType in QueryConstructorSt.objectTypeList)
                            {


                                // One lookup runs per object type, and each returned object name
                                // becomes one CreateObjectKansa statement.
                                newDT = mDbs.excuteQuery(QueryGeneratorSt.CreateQuerySelectSchemaObject(schemaName, objectType, useFilterCheckValue));


                                foreach (DataRow dr in newDT.Rows)
                                {
                                    tblsqlAuditObject.Add(QueryGeneratorSt.CreateObjectKansa(mParam, schemaName, dr.ItemArray[0].ToString(), objectType));
                                }

                            }


                        }

                        // A schema that yields no objects is left out of the dictionary. A schema
                        // listed again, in any letter case, appends to the list already stored
                        // under its lower-cased key.
                        if (tblsqlAuditObject.Count > 0)
                        {
                            if (DCATblqueryObject.ContainsKey(schemaName.ToLower()) == true)
                            {
                                DCATblqueryObject[schemaName.ToLower()].AddRange(tblsqlAuditObject);
                            }
                            else
                            {
                                DCATblqueryObject.Add(schemaName.ToLower(), tblsqlAuditObject);
                            }

                            mParam.mLogger.Info("Query for creating schema(" + schemaName.ToLower() + ") object auditing has been set. [" + tblsqlAuditObject.Count.ToString() + "]");
                        }

                    }
                    else
                    {

                        // owner.object entry: only the first two dot-separated parts are used, and
                        // the object's real type is looked up so the audit command matches it.
                        string ownerName = schemaName.Split('.')[0];
                        string tableName = schemaName.Split('.')[1];
                        newDT = mDbs.excuteQuery(QueryGeneratorSt.CreateQuerySelectObjectType(ownerName, tableName));
        

                        //↓↓ INDEX対応 ↓↓2013/07/10
                        string objType = newDT.Rows[0].ItemArray[0].ToString();

                        bool matched = false;
                        // An object whose type is not in objectTypeList is logged with M024 and
                        // skipped, so the entry adds nothing.
                        foreach (string item2 in QueryConstructorSt.objectTypeList)
                        {
                            if (objType == item2)
                            {
                                matched = true;
                                break;
                            }
                        }

                        if (matched == false)
                        {
                            mParam.mLogger.LogMessage(MessageID.M024, schemaName);
                            continue;
                        }


                        tblsqlAuditObject.Add(QueryGeneratorSt.CreateObjectKansa(mParam, ownerName, tableName, objType));

                        // The count is at least one here, since a statement was just added. The
                        // result merges into the owner's lower-cased key the same way as in the
                        // schema branch.
                        if (tblsqlAuditObject.Count > 0)
                        {
                            if (DCATblqueryObject.ContainsKey(ownerName.ToLower()) == true)
                            {
                                DCATblqueryObject[ownerName.ToLower()].AddRange(tblsqlAuditObject);
                            }
                            else
                            {
                                DCATblqueryObject.Add(ownerName.ToLower(), tblsqlAuditObject);
                            }

                            mParam.mLogger.Info("Query for creating schema(" + ownerName.ToLower() + ") object auditing has been set. [" + tblsqlAuditObject.Count.ToString() + "]");

                        }

                    }

                }



            }

            return DCATblqueryObject;
        }
        

        /// <summary>
        /// Produces one remove-audit statement for each object that currently has audit options,
        /// except those owned by SYS. The statements are grouped by lower-cased owner, and one
        /// count line is logged per owner.
        /// </summary>
        public Dictionary<string, List<string>> ConstructRemoveAuditObjectAll()
        {
            Dictionary<string, List<string>> objectTable = new Dictionary<string, List<string>>();

            DataTable auditOptsobjectDataTable = mDbs.excuteQuery("SELECT OWNER,OBJECT_NAME FROM DBA_OBJ_AUDIT_OPTS WHERE OWNER != 'SYS';");

            foreach (DataRow dr in auditOptsobjectDataTable.Rows)
            {

                string Owner = dr.ItemArray[0].ToString();
                string ObjectName = dr.ItemArray[1].ToString();
                string queryStringForRemove = QueryGeneratorSt.RemoveObjectKansa(Owner, ObjectName);

                // Owners that differ only in letter case share one list because the key is
                // lower-cased.
                if (objectTable.ContainsKey(Owner.ToLower()) == true)
                {
                    objectTable[Owner.ToLower()].Add(queryStringForRemove);
                }
                else
                {
                    objectTable.Add(Owner.ToLower(), new List<string> { queryStringForRemove });
                }
            }


            // log 
            foreach (string itemKey in objectTable.Keys)
            {
                mParam.mLogger.Info("Query for deleting unnecessary " + itemKey + " object audit setting has been set. [" + objectTable[itemKey].Count.ToString() + "]");
            }


            return objectTable;
        }


        /// <summary>
        /// Turns every row of DBA_PRIV_AUDIT_OPTS into set-audit statements. SetData keys the row's
        /// values by the listed column names, and CreateAuditPrivsAll returns the list of
        /// statements for that row.
        /// </summary>
        public List<string> ConstructSetAuditKengenKansa()
        {

            List<string> quertySqlList = new List<string>();

            {

                // The names here are the same columns, in the same order, as the SELECT below.
                List<string> columnNameList = QueryGeneratorSt.GetClums(
                    "USER_NAME,PROXY_NAME,PRIVILEGE,SUCCESS,FAILURE");

                DataTable privAuditOptsDataTable = mDbs.excuteQuery("SELECT USER_NAME,PROXY_NAME,PRIVILEGE,SUCCESS,FAILURE FROM DBA_PRIV_AUDIT_OPTS;");

                foreach (DataRow dr in privAuditOptsDataTable.Rows)
                {

                    Hashtable ht = QueryConstructorSt.SetData(columnNameList, dr);
                    List<string> tempQueryList = QueryConstructorSt.CreateAuditPrivsAll(ht);
                    quertySqlList.AddRange(tempQueryList);
                }

            }


            return quertySqlList;

        }

        /// <summary>
        /// Same pattern as ConstructSetAuditKengenKansa, but it reads DBA_STMT_AUDIT_OPTS, whose
        /// third column is AUDIT_OPTION, and expands each row with createAuditStmtAll.
        /// </summary>
        public List<string> ConstructSetAuditBunKansa()
        {

            List<string> quertySqlList = new List<string>();


            {

                List<string> columnNameList = QueryGeneratorSt.GetClums("USER_NAME,PROXY_NAME,AUDIT_OPTION,SUCCESS,FAILURE");


                DataTable stmtAuditOptsDataTable = mDbs.excuteQuery("SELECT USER_NAME,PROXY_NAME,AUDIT_OPTION,SUCCESS,FAILURE FROM DBA_STMT_AUDIT_OPTS;");


                //オーナー + テーブル名で対象になっているテーブル.
                foreach (DataRow dr in stmtAuditOptsDataTable.Rows)
                {

                    Hashtable ht = QueryConstructorSt.SetData(columnNameList, dr);
                    List<string> tempQueryList = QueryConstructorSt.createAuditStmtAll(ht);
                    quertySqlList.AddRange(tempQueryList);
                }

            }

            return quertySqlList;
        }

        /// <summary>
        /// Delegates to QueryGenerator.CreateBunKansa only when the logon, logoff, admin-log or
        /// SELECT switch is on; otherwise the list is empty. The count is logged either way, so a
        /// zero appears when nothing is enabled.
        /// </summary>
        public List<string> CreateAuditBun()
        {
            List<string> sqlPrivilegeAudit = new List<string>();

            if ((mParam.IsEnableAuditLogon == true) ||
                (mParam.IsEnableAuditLogoff == true) ||
                //スキーマログが OFF でも、セッションログ編集の内訳なので分析編集は必要.
                (mParam.IsEnableAdminLog == true) ||
                (mParam.IsEnableAuditSelect == true))
            {
                sqlPrivilegeAudit.AddRange(mQueryGenerator.CreateBunKansa());
            }

            mParam.mLogger.Info("Query for creating statement auditing has been set. [" + sqlPrivilegeAudit.Count.ToString() + "]");

            return sqlPrivilegeAudit;
        }

        /// <summary>
        /// Same pattern for privilege auditing, but the INSERT, UPDATE and DELETE switches also
        /// trigger the QueryGenerator call.
        /// </summary>
        public List<string> CreateAuditKengen()
        {
            List<string> sqlPrivilegeAudit = new List<string>();

            if ((mParam.IsEnableAdminLog == true) ||
                (mParam.IsEnableAuditLogon == true) ||
                (mParam.IsEnableAuditLogoff == true) ||
                (mParam.IsEnableAuditSelect == true) ||
                (mParam.IsEnableAuditInsert == true) ||
                (mParam.IsEnableAuditUpdate == true) ||
                (mParam.IsEnableAuditDelete == true))
            {
                sqlPrivilegeAudit.AddRange(mQueryGenerator.CreateKengenKansa());
            }

            mParam.mLogger.Info("Query for creating privilege auditing has been set. [" + sqlPrivilegeAudit.Count.ToString() + "]");

            return sqlPrivilegeAudit;
        }

        /// <summary>
        /// Rebuilds set-audit statements for every row of DBA_OBJ_AUDIT_OPTS, including SYS
        /// objects. The count of all generated statements is logged once at the end.
        /// </summary>
        public List<string> ConstructSetAuditObjectAll()
        {

            List<string> queryList = new List<string>();
            {
                List<string> columnNameList = QueryGeneratorSt.GetClums("OWNER,OBJECT_NAME,OBJECT_TYPE,ALT,AUD,COM,DEL,GRA,IND,INS,LOC,REN,SEL,UPD,REF,EXE,CRE,REA,WRI,FBK");
                
                // The two strings pair each short option column with a keyword by position: ALT
                // with ALTER, SEL with SELECT, FBK with FLASHBACK. Each name from GetClums is
                // passed through GetConvValue before SetData keys the row.
                ConvertVal cv = new ConvertVal("OWNER,OBJECT_NAME,OBJECT_TYPE,ALT,AUD,COM,DEL,GRA,IND,INS,LOC,REN,SEL,UPD,REF,EXE,CRE,REA,WRI,FBK",
            "OWNER,OBJECT_NAME,OBJECT_TYPE,ALTER,AUDIT,COMMENT,DELETE,GRANT,INDEX,INSERT,LOCK,RENAME,SELECT,UPDATE,REFERENCE,EXECUTE,CREATE,READ,WRITE,FLASHBACK");

                List<string> conv_columnNameList = new List<string>();

                foreach (string iStr in columnNameList)
                {
                    conv_columnNameList.Add(
                        cv.GetConvValue(iStr)
                        );
                }

                DataTable auditOptsobjectDataTable = mDbs.excuteQuery("SELECT OWNER,OBJECT_NAME,OBJECT_TYPE,ALT,AUD,COM,DEL,GRA,IND,INS,LOC,REN,SEL,UPD,REF,EXE,CRE,REA,WRI,FBK FROM DBA_OBJ_AUDIT_OPTS;");

                foreach (DataRow dr in auditOptsobjectDataTable.Rows)
                {

                    Hashtable ht = QueryConstructorSt.SetData(conv_columnNameList, dr);
                    List<string> tempQueryList = QueryConstructorSt.CreateAuditObjectAll(ht);
                    queryList.AddRange(tempQueryList);

                }
            }

            mParam.mLogger.Info("Query for creating schema object auditing has been set. [" + queryList.Count.ToString() + "]");
            return queryList;
        }

        /// <summary>
        /// Returns DBMS_UTILITY.PORT_STRING as text. Like the other single-value getters below, it
        /// reads Rows[0], so the query must return a row.
        /// </summary>
        public string ConstructSelectDataBase()
        {
            string szReturn = "";

            DataTable selectDbNameDT = mDbs.excuteQuery("SELECT DBMS_UTILITY.PORT_STRING FROM DUAL;");

            szReturn = selectDbNameDT.Rows[0].ItemArray[0].ToString();

            return szReturn;
        }
  
        /// <summary>
        /// Returns the session time zone reported by the database as plain text.
        /// </summary>
        public string ConstructSelectTimeZone()
        {
            string szReturn = "";

            DataTable selectDbTimeZoneDT = mDbs.excuteQuery("SELECT SESSIONTIMEZONE FROM DUAL;");

            szReturn = selectDbTimeZoneDT.Rows[0].ItemArray[0].ToString();

            return szReturn;
        }



        /// <summary>
        /// Returns the VERSION column of V$INSTANCE as text.
        /// </summary>
        public string ConstructSelectVersion()
        {
            string szReturn = "";

            DataTable selectDbVersionDT = mDbs.excuteQuery("SELECT VERSION FROM V$INSTANCE;");

            szReturn = selectDbVersionDT.Rows[0].ItemArray[0].ToString();

            return szReturn;
        }


        /// <summary>
        /// Returns INSTANCE_NAME from V$INSTANCE as text.
        /// </summary>
        public string ConstructSelectInstanceName()
        {
            DataTable selectInstanceNameDT = mDbs.excuteQuery("SELECT INSTANCE_NAME FROM V$INSTANCE;");

            string szReturn = selectInstanceNameDT.Rows[0].ItemArray[0].ToString();

            return szReturn;
        }


        /// <summary>
        /// Only the part of dbName before the first dot is used, with single quotes doubled for the
        /// SQL literal. E.g. "PDB1.DOMAIN" looks up NAME = 'PDB1'. The GUID comes back in hex form
        /// through RAWTOHEX.
        /// </summary>
        public string ConstructSelectGuid(string dbName)
        {
            DataTable selectGuidDT = mDbs.excuteQuery(
                string.Format("SELECT RAWTOHEX(GUID) FROM V$CONTAINERS WHERE NAME = '{0}';"
                              , dbName.Split('.')[0].Replace("'", "''")));

            string szReturn = selectGuidDT.Rows[0].ItemArray[0].ToString();
            return szReturn;
        }

        /// <summary>
        /// Uses the same name rule as ConstructSelectGuid, but returns the container's DBID as
        /// text.
        /// </summary>
        public string ConstructSelectId(string dbName)
        {
            DataTable selectGuidDT = mDbs.excuteQuery(
                string.Format("SELECT DBID FROM V$CONTAINERS WHERE NAME = '{0}';"
                              , dbName.Split('.')[0].Replace("'", "''")));

            string szReturn = selectGuidDT.Rows[0].ItemArray[0].ToString();
            return szReturn;
        }


        /// <summary>
        /// Returns a drop statement for ALOGORCL_TRIGGER when the trigger exists in the given
        /// schema, and an empty list otherwise. Only the COUNT query is run here.
        /// </summary>
        public List<string> ConstructRemoveALogTrigger(string schema)
        {
            List<string> sqlQueryList = new List<string>();

            {

                // Quotes in the schema name are doubled. A null schema is concatenated as empty
                // text, giving OWNER = ''.
                string sqlSelectALogTrigger = "SELECT COUNT(*) FROM ALL_OBJECTS " +
                                              "WHERE OBJECT_NAME = 'ALOGORCL_TRIGGER' " +
                                              "AND OWNER = '" + (schema == null ? schema : schema.Replace("'", "''")) + "';";
                DataTable ALogTriggerDT = mDbs.excuteQuery(sqlSelectALogTrigger);

                // COUNT(*) comes back as text and is parsed back to an int; any value above zero
                // means the trigger exists.
                if (int.Parse(ALogTriggerDT.Rows[0].ItemArray[0].ToString()) > 0)
                {
                    //DROP TRIGGER
                    sqlQueryList.Add(QueryGeneratorSt.CreateQueryDropTrigger(schema));
                }
            }

            return sqlQueryList;
        }


        /// <summary>
        /// Lists every user name from DBA_USERS except SYS, sorted ascending.
        /// </summary>
        public List<string> GetSchemaList()
        {
            List<string> usernameList = new List<string>();
            DataTable usernameDT = mDbs.excuteQuery("SELECT USERNAME FROM DBA_USERS WHERE USERNAME != 'SYS' ORDER BY USERNAME;");
            foreach (DataRow dr in usernameDT.Rows)
            {
                usernameList.Add(dr.ItemArray[0].ToString());
            }

            return usernameList;
        }

        /// <summary>
        /// Builds one removal statement per DBA_PRIV_AUDIT_OPTS row by calling CreateAuditQuery
        /// with false, the user name (column 0) and the privilege (column 2).
        /// </summary>
        public List<string> ConstructRemoveAuditKengenKansa()
        {
            List<string> quertyList = new List<string>();

            {

                DataTable privAuditOptsDataTable = mDbs.excuteQuery("SELECT USER_NAME,PROXY_NAME,PRIVILEGE,SUCCESS,FAILURE FROM DBA_PRIV_AUDIT_OPTS;");

                foreach (DataRow dr in privAuditOptsDataTable.Rows)
                {


                    string User_Name = dr.ItemArray[0].ToString();
                    string Privilege = dr.ItemArray[2].ToString();

                    string strTemp = "";

                    strTemp = QueryGeneratorSt.CreateAuditQuery(false, User_Name, Privilege);

                    quertyList.Add(strTemp);
                }

            }

            mParam.mLogger.Info("Query for deleting unnecessary statement audit setting has been set. [" + quertyList.Count.ToString() + "]");
            return quertyList;
        }

        /// <summary>
        /// Same as ConstructRemoveAuditKengenKansa, but column 2 here is AUDIT_OPTION from
        /// DBA_STMT_AUDIT_OPTS.
        /// </summary>
        public List<string> ConstructRemoveAuditBunKansa()
        {
            List<string> quertyList = new List<string>();

            {
                DataTable stmtAuditOptsDataTable = mDbs.excuteQuery("SELECT USER_NAME,PROXY_NAME,AUDIT_OPTION,SUCCESS,FAILURE FROM DBA_STMT_AUDIT_OPTS;");
                {
                    foreach (DataRow dr in stmtAuditOptsDataTable.Rows)
                    {

                        string User_Name = dr.ItemArray[0].ToString();
                        string Privilege = dr.ItemArray[2].ToString();

                        string strTemp = "";

                        strTemp = QueryGeneratorSt.CreateAuditQuery(false, User_Name, Privilege);

                        quertyList.Add(strTemp);
                    }
                }
            }

            mParam.mLogger.Info("Query for deleting unnecessary privilege audit setting has been set. [" + quertyList.Count.ToString() + "]");
            return quertyList;
        }
    }
}
