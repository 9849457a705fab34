/*
 * Builds Oracle SQL and PL/SQL statement text for setting up auditing; nothing here connects to a
 * database, every method only returns a string. The statements cover AUDIT and NOAUDIT on DEFAULT
 * and on single objects, ALTER SYSTEM parameter changes written with scope=spfile, directory
 * creation and grants, catalog lookups against ALL_OBJECTS, and an AFTER LOGON trigger that
 * appends session lines to a daily file through utl_file. The class is static and keeps no state,
 * so calls can come in any order. Values placed inside string literals pass through EscapeLiteral,
 * values placed inside double-quoted identifiers pass through EscapeIdentifier, and directory
 * names, grantee users, the trigger schema and DenyObject are inserted as given.
 * GetMyQueryGenerator separately maps a version string to a version-specific QueriesBass object.
 */
using System;
using System.Collections.Generic;
using ALog.Domain.LogTargets.Oracle.Auditor.Utils;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query {
    /// <summary>
    ///  クエリ生成
    /// </summary>
    public static class QueryGeneratorSt {

        /// <summary>
        /// AUDIT文 DEFAULTオブジェクト監視クエリ作成
        /// </summary>
        /// <param name="param">パラメーター</param>
        /// <returns>監視クエリ</returns>
        public static string CreateDefaultObjectKansa( OracleAuditorParam param ) {
            // IsEnableAdminLog alone does not select the AUDIT branch; it only adds LOCK,EXECUTE
            // once at least one DML flag is on. For example, only Select enabled gives "AUDIT
            // SELECT ON DEFAULT BY ACCESS;", and nothing enabled gives the fixed NOAUDIT
            // statement.
            if( param.IsEnableAuditSelect ||
                param.IsEnableAuditInsert ||
                param.IsEnableAuditUpdate ||
                param.IsEnableAuditDelete ) {
                // if any audit is enabled, return AUDIT query
                return CreateAuditQueryDefaultObjectKansa( param );
            }
            // return NOAUDIT query
            // when all audit is disabled.
            return CreateNoAuditQueryDefaultObjectKansa();
        }

        /// <summary>
        /// AUDIT文 オブジェクト監視クエリ作成
        /// </summary>
        /// <param name="param">パラメーター</param>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="objectName">オブジェクト名</param>
        /// <param name="objectType">オブジェクトタイプ</param>
        /// <returns>監視クエリ</returns>
        public static string CreateObjectKansa( OracleAuditorParam param, string SchemaName, string objectName, string objectType ) {
            // An empty or null schema leaves the object name unqualified; otherwise the prefix is
            // the quoted schema plus a dot, e.g. SCOTT becomes "SCOTT". in front of the quoted
            // object.
            string tmpSchemaName = "";
            if( !String.IsNullOrEmpty( SchemaName ) ) {
                tmpSchemaName = "\"" + EscapeIdentifier( SchemaName ) + "\".";
            }

            // Both flags come from IsEnableAdminLog: defaultAudit fills the LOCK slot of
            // CreateAuditOption for table-like types, and isOptionAudit gates EXECUTE for
            // procedural types.
            var defaultAudit = param.IsEnableAdminLog;
            var isOptionAudit = param.IsEnableAdminLog;
            var auditOption = "";

            // objectType must be non-null, and matching is ordinal and case-sensitive, so "table"
            // falls through to the empty option.
            if( objectType.Equals( "TABLE", StringComparison.Ordinal ) ) {
                // if TABLE, Audiit all DML
                auditOption = QueryGeneratorSt.CreateAuditOption( param.IsEnableAuditSelect, param.IsEnableAuditInsert,
                                                                  param.IsEnableAuditUpdate, param.IsEnableAuditDelete, defaultAudit );
            } else if( objectType.Equals( "VIEW", StringComparison.Ordinal ) ) {
                // if VIEW, Audiit all DML
                auditOption = QueryGeneratorSt.CreateAuditOption( param.IsEnableAuditSelect, param.IsEnableAuditInsert,
                                                                  param.IsEnableAuditUpdate, param.IsEnableAuditDelete, defaultAudit );
            } else if( objectType.Equals( "MATERIALIZED VIEW", StringComparison.Ordinal ) ) {
                // if MATERIALIZED VIEW, Audiit all DML
                auditOption = QueryGeneratorSt.CreateAuditOption( param.IsEnableAuditSelect, param.IsEnableAuditInsert,
                                                                  param.IsEnableAuditUpdate, param.IsEnableAuditDelete, defaultAudit );
            } else if( objectType.Equals( "PROCEDURE", StringComparison.Ordinal ) ) {
                // if PROCEDURE, Enable Execute
                if( isOptionAudit ) {
                    // For PROCEDURE, PACKAGE and FUNCTION the DML flags are ignored; EXECUTE is
                    // audited only when the admin log is enabled, otherwise no statement is
                    // produced.
                    auditOption = "EXECUTE";
                }
            } else if( objectType.Equals( "PACKAGE", StringComparison.Ordinal ) ) {
                // if PACKAGE, Enable Execute
                if( isOptionAudit ) {
                    auditOption = "EXECUTE";
                }
            } else if( objectType.Equals( "FUNCTION", StringComparison.Ordinal ) ) {
                // if FUNC, Enable Execute
                if( isOptionAudit ) {
                    auditOption = "EXECUTE";
                }
            } else {
                // Any other type, such as SEQUENCE or TRIGGER, gets no option and therefore no
                // statement.
                auditOption = "";
            }

            string query = "";
            // An empty option yields an empty string rather than an AUDIT statement, so callers
            // must check for empty before running it. Example: TABLE EMP in HR with Select, Delete
            // and admin log on gives AUDIT SELECT,DELETE,LOCK ON "HR"."EMP" BY ACCESS;
            if( String.IsNullOrEmpty( auditOption ) ) {
                query = "";
            } else {
                query = "AUDIT " + auditOption + " ON " + tmpSchemaName + "\"" + EscapeIdentifier( objectName ) + "\"" + " BY ACCESS;";
            }
            return query;
        }

        /// <summary>
        /// 特定のSCHEMAに存在するオブジェクトを取得するクエリ
        /// </summary>
        /// <param name="schema">オブジェクト所有ユーザ名</param>
        /// <param name="objectType">オブジェクトの型</param>
        /// <returns>指定スキーマのオブジェクトを取得するクエリ</returns>
        public static string CreateQuerySelectSchemaObject( string schema, string objectType, string DenyObject ) {
            // DenyObject goes into NOT IN (...) exactly as passed, so the caller must supply a
            // ready list of quoted literals such as 'A','B'; an empty or null value drops the
            // clause.
            if( string.IsNullOrEmpty( DenyObject ) ) {
                return "SELECT OBJECT_NAME,OBJECT_TYPE FROM ALL_OBJECTS WHERE OWNER ='" + EscapeLiteral( schema ) + "' AND OBJECT_TYPE = '" + EscapeLiteral( objectType ) + "';";
            } else {
                return "SELECT OBJECT_NAME,OBJECT_TYPE FROM ALL_OBJECTS WHERE OWNER ='" + EscapeLiteral( schema ) + "' AND OBJECT_TYPE = '" + EscapeLiteral( objectType ) + "' AND OBJECT_NAME NOT IN (" + DenyObject + ");";
            }
        }

        /// <summary>
        /// 指定スキーマの指定オブジェクトのオブジェクトタイプを取得するクエリ
        /// </summary>
        /// <param name="schema">オブジェクト動有ユーザ名</param>
        /// <param name="objectName">オブジェクト名</param>
        /// <returns></returns>
        public static string CreateQuerySelectObjectType( string schema, string objectName ) {
            // Owner and object name are compared with '=' in SQL, so they must match the case
            // stored in the data dictionary.
            return "select OBJECT_TYPE from ALL_OBJECTS where OWNER = '" + EscapeLiteral( schema ) + "' and OBJECT_NAME = '" + EscapeLiteral( objectName ) + "' ;";
        }

        /// <summary>
        /// AUDIT文作成
        /// </summary>
        /// <param name="bl">SUCCESS LOGかFAILURE LOGか true = success file = failure</param>
        /// <param name="user">監視対象ユーザ名</param>
        /// <param name="optionOrPrivilege">監視対象オプションまたは監視権限</param>
        /// <returns>AUDIT文</returns>
        public static string CreateAuditQuery( bool bl, string user, string optionOrPrivilege ) {
            string aud = "";
            // The statement keyword comes from Util.AuditType for the given flag;
            // optionOrPrivilege is inserted unchanged.
            var type = Util.AuditType( bl );
            var cond = ""; // 特に権限を絞らない場合は空
            // With a null or empty user the statement gets no BY clause. Example: user SCOTT and
            // option CREATE SESSION give the prefix, then CREATE SESSION BY "SCOTT";
            if( !String.IsNullOrEmpty( user ) ) {
                //ユーザをnullで取ることが有る場合は
                cond = " BY \"" + EscapeIdentifier( user ) + "\"";
            }
            aud = type + " " + optionOrPrivilege + cond + ";";
            return aud;
        }

        /// <summary>
        /// SystemAudit作成
        /// </summary>
        /// <param name="type"> MODE or DB , XML or OS </param>
        /// <returns>SYSTEM AUDIT</returns>
        public static string CreateSystemAudit( TRACE_OUT_TYPE type, bool RawSql ) {
            // OS ignores RawSql; XML and DB add ", extended" when RawSql is true, e.g. XML with
            // RawSql gives audit_trail=xml, extended. Any other enum value falls through to none.
            if( type == TRACE_OUT_TYPE.OS ) {
                return CreateAuditQuerySystemAudit( "os" );
            } else if( type == TRACE_OUT_TYPE.XML && RawSql == false ) {
                return CreateAuditQuerySystemAudit( "xml" );
            } else if( type == TRACE_OUT_TYPE.XML && RawSql == true ) {
                return CreateAuditQuerySystemAudit( "xml, extended" );
            } else if( type == TRACE_OUT_TYPE.DB && RawSql == false ) {
                return CreateAuditQuerySystemAudit( "db" );
            } else if( type == TRACE_OUT_TYPE.DB && RawSql == true ) {
                return CreateAuditQuerySystemAudit( "db, extended" );
            }
            return CreateAuditQuerySystemAudit( "none" );
        }

        /// <summary>
        /// SystemAudit作成
        /// </summary>
        /// <param name="mode"> MODE or DB , XML or OS </param>
        /// <returns>SYSTEM AUDIT</returns>
        public static string CreateAuditQuerySystemAudit( string mode ) {
            // scope=spfile records the value in the server parameter file only, so it takes effect
            // after the instance restarts.
            string system = "alter system set audit_trail=" + mode + " scope=spfile;";
            return system;
        }

        /// <summary>
        /// SystemAuditDba_Kansa作成
        /// </summary>
        /// <param name="mode"> MODE or DB , XML or OS </param>
        /// <returns>SYSTEM AUDIT</returns>
        public static string CreateAuditQuerySysDbaKansa( string mode ) {
            // mode is inserted unchanged, and as with audit_trail the change applies only after a
            // restart.
            string system = "alter system set audit_sys_operations=" + mode + " scope=spfile;";
            return system;
        }

        /// <summary>
        /// フラッシュモードに設定すると、レコードの処理が60秒ごとに行われます。
        /// </summary>
        /// <returns></returns>
        public static string CreateEventSet() {
            // A fixed statement with no inputs; SCOPE=SPFILE means it also applies only after a
            // restart.
            string evset = "ALTER SYSTEM SET EVENT='46349 trace name context forever, level 8' " +
                           "COMMENT='enable lazy flush of audit files' SCOPE=SPFILE;";
            return evset;
        }

        /// <summary>
        /// AUDIT_FILE_DEST パラメータ変更リセット
        /// </summary>
        /// <returns></returns>
        public static string CreateAuditQueryResetAuditFileDest() {
            // Resetting removes the explicit audit_file_dest entry from the spfile, so the default
            // applies after restart; it pairs with CreateAuditQueryAuditFileDest.
            return "alter system reset audit_file_dest scope=spfile;";
        }

        /// <summary>
        /// ディレクトリ書き込み権限付与文
        /// </summary>
        /// <param name="directory">書き込み権限を与えるディレクトリ名</param>
        /// <param name="username">ユーザ名</param>
        /// <param name="bl">oracleのバージョンが12c以上==true</param>
        /// <returns></returns>
        public static string grantWriteOnDirectory( string directory, string username, bool bl ) {
            string query = "";
            // When bl is false the result is an empty string, so callers must skip empty
            // statements instead of executing them.
            if( bl ) {
                query = grantWriteOnDirectory( directory, username );
            }
            return query;
        }
        /// <summary>
        /// ディレクトリ読み込み権限付与文
        /// </summary>
        /// <param name="directory">読み込み権限を与えるディレクトリ名</param>
        /// <param name="username">ユーザ名</param>
        /// <param name="bl">oracleのバージョンが12c以上==true</param>
        /// <returns></returns>
        public static string grantReadOnDirectory( string directory, string username, bool bl ) {
            string query = "";
            // Delegates to the private two-argument overload only when bl is true; otherwise
            // returns an empty string.
            if( bl ) {
                query = grantReadOnDirectory( directory, username );
            }
            return query;
        }

        /// <summary>
        /// objectName is unquoted, so Oracle folds it to upper case; only the path literal is
        /// escaped, e.g. a path containing ' has it doubled to ''.
        /// </summary>
        public static string CreateDirectorySql( string objectName, string path ) {
            return "CREATE OR REPLACE DIRECTORY " + objectName + " AS '" + EscapeLiteral( path ) + "';";
        }

        /// <summary>
        /// objectName is inserted unchanged and unquoted.
        /// </summary>
        public static string DropDirectory( string objectName ) {
            return "DROP DIRECTORY " + objectName + ";";
        }

        /// <summary>
        /// NOAUDIT 文　オブジェクトに対する監視を解除
        /// </summary>
        /// <param name="SchemaName">スキーマ名</param>
        /// <param name="objectName">オブジェクト名</param>
        /// <returns>対象オブジェクトに対する監視を解除するクエリ</returns>
        public static string RemoveObjectKansa( string SchemaName, string objectName ) {
            // Same quoting rule as in CreateObjectKansa: optional quoted schema with a dot, then
            // the quoted object.
            string tmpSchemaName = "";
            if( !String.IsNullOrEmpty( SchemaName ) ) {
                tmpSchemaName = "\"" + EscapeIdentifier( SchemaName ) + "\".";
            }
            // NOAUDIT ALL clears every object option at once, whichever subset CreateObjectKansa
            // enabled.
            return "NOAUDIT ALL ON " + tmpSchemaName + "\"" + EscapeIdentifier( objectName ) + "\";";
        }

        /// <summary>
        /// AUDIT文 DEFAULTオブジェクト監視解除クエリ作成
        /// </summary>
        /// <returns>DEFAULT監視解除クエリ</returns>
        public static string CreateNoAuditQueryDefaultObjectKansa() {
            // Fixed counterpart to the DEFAULT AUDIT statement; it names every option that
            // CreateAuditQueryDefaultObjectKansa can set.
            return "NOAUDIT ALL,SELECT,INSERT,UPDATE,DELETE,LOCK,EXECUTE ON DEFAULT;";
        }

        /// <summary>
        /// テストファイル書き込みクエリ作成PL/SQL
        /// </summary>
        /// <param name="path"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static string createQuery_CreateFile_PL_SQL( string path, string fileName ) {
            // The block opens the file in append mode 'A', writes one line and closes it, so
            // running it checks that the directory is writable. The path is passed as the first
            // argument of utl_file.fopen, which takes a directory object name.
            var querystring = "declare vDirname varchar(256);" + Environment.NewLine +
                              "filename varchar(256);" + Environment.NewLine +
                              "fno utl_file.file_type;" + Environment.NewLine +
                              "begin" + Environment.NewLine +
                              "vDirname := '" + EscapeLiteral( path ) + "';" + Environment.NewLine +
                              "filename := '" + EscapeLiteral( fileName ) + "';" + Environment.NewLine +
                              "fno := utl_file.fopen(vDirname, filename, 'A');" + Environment.NewLine +
                              "utl_file.put_line(fno,'Unnecessary file. It is safe to delete.');" + Environment.NewLine +
                              "utl_file.fclose(fno);" + Environment.NewLine +
                              "end;" + Environment.NewLine +
                              ";";
            // Debug.Print is conditional on DEBUG, so release builds skip this output.
            System.Diagnostics.Debug.Print( querystring );

            return querystring;
        }
        /// <summary>
        /// Directory and user are inserted unchanged and unquoted.
        /// </summary>
        public static string grantWriteOnDirectory( string directory, string user ) {
            return "GRANT WRITE ON DIRECTORY " + directory + " TO " + user + ";";
        }

        /// <summary>
        /// 引数の文字列をクラムリストに変換
        /// ',' カンマで区切られている場合は分割
        /// </summary>
        /// <param name="clum"></param>
        /// <returns></returns>
        public static List<string> GetClums( string clum ) {
            // Items are neither trimmed nor filtered: "A, B" gives "A" and " B", "A,,B" gives
            // three items, and a null argument throws.
            List<string> obj = new List<string>();
            if( clum.Contains( "," ) == false ) {
                obj.Add( clum );
            } else {
                var strs = clum.Split( ',' );
                foreach( var str in strs ) {
                    obj.Add( str );
                }
            }
            return obj;
        }



        /// <summary>
        /// Audit All削除文
        /// </summary>
        /// <returns></returns>
        public static string DeleteAllAud() {
            // Has no WHERE clause, so every row of sys.aud$ is deleted; it is returned without the
            // trailing semicolon that most other statements here carry.
            return "DELETE FROM sys.aud$";
        }

        /// <summary>
        /// パラメータ：AUDIT_FILE_DEST
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string CreateAuditQueryAuditFileDest( string path ) {
            return "alter system set audit_file_dest='" + EscapeLiteral( path ) + "' scope=spfile;";
        }

        /// <summary>
        /// PDB、非CDBトリガーの作成
        /// </summary>
        /// <param name="IsCDB"></param>
        /// <param name="GUID"></param>
        /// <returns></returns>
        public static string CreateQueryCreateTrigger( bool IsCDB, string GUID ) {
            // The trigger name is fixed and has no schema, so it is created in the executing
            // user's schema; CreateQueryDropTrigger must use the same name and that owner.
            string CreateQuery = "CREATE OR REPLACE TRIGGER ALOGORCL_TRIGGER" + Environment.NewLine +
                                "AFTER LOGON ON DATABASE";

            string tmpQuery = CreateQuery + Environment.NewLine + createQuery_Output_Lol_Ses( IsCDB, GUID );

            return tmpQuery;
        }

        public static string createQuery_Output_Lol_Ses( bool IsCDB, string GUID ) {
            // The block writes to directory object ALOG_SES_DIR, which must already exist. vDt is
            // formatted YYYY.MM.DD hh24:mi:ss, and the substr calls take characters 1–4, 6–7 and
            // 9–10, so the daily file is named YYYYMMDD.ses.
            var query = "DECLARE" + Environment.NewLine +
                        "  vDirname varchar(256);" + Environment.NewLine +
                        "  vFilename varchar(256);" + Environment.NewLine +
                        "  fno utl_file.file_type;" + Environment.NewLine +
                        "  vDt varchar(20);" + Environment.NewLine +
                        "  rec varchar(256);" + Environment.NewLine +
                        "BEGIN" + Environment.NewLine +
                        "  vDirname := 'ALOG_SES_DIR';" + Environment.NewLine + Environment.NewLine +
                        "  SELECT TO_CHAR(sysdate,'YYYY.MM.DD hh24:mi:ss') " + Environment.NewLine +
                        "  INTO vDt " + Environment.NewLine +
                        "  FROM DUAL;" + Environment.NewLine + Environment.NewLine;
            // ファイル確認
            if( IsCDB ) {
                // In a CDB the GUID plus an underscore prefixes the file name, so containers
                // writing to the same directory keep separate daily files.
                query += "  vFilename := '" + EscapeLiteral( GUID ) + "_'||substr(vDt,1,4)||substr(vDt,6,2)||substr(vDt,9,2)||'.ses';" + Environment.NewLine;
            } else {
                query += "  vFilename := substr(vDt,1,4)||substr(vDt,6,2)||substr(vDt,9,2)||'.ses';" + Environment.NewLine;
            }

            // Opening for read tests whether the day's file exists. If that raises
            // INVALID_OPERATION, the handler creates the file, writes a logon line for every
            // session with AUDSID > 0, closes it and returns. Otherwise the file is closed and
            // reopened in append mode to add one line for the current session, stamped with vDt.
            // Any other error is caught by the final handler, which only closes all utl_file
            // handles, so the error does not propagate out of the trigger.
            query += Environment.NewLine +
                      "  begin" + Environment.NewLine +
                      "    fno := utl_file.fopen(vDirname, vFilename, 'R');" + Environment.NewLine +
                      "  exception when utl_file.INVALID_OPERATION then" + Environment.NewLine +
                      "    fno := utl_file.fopen(vDirname, vFilename, 'A');" + Environment.NewLine + Environment.NewLine +
                      "    FOR vRec IN (" + Environment.NewLine +
                      "      SELECT " + Environment.NewLine +
                      "        TO_CHAR(LOGON_TIME,'YYYY.MM.DD hh24:mi:ss')||','||" + Environment.NewLine +
                      "        AUDSID||','||" + Environment.NewLine +
                      "        NVL(MODULE,NVL(PROGRAM, ''))||','||" + Environment.NewLine +
                      "        NVL(USERNAME,'')||','||" + Environment.NewLine +
                      "        NVL(MACHINE,'') rec " + Environment.NewLine +
                      "      FROM v$session " + Environment.NewLine +
                      "      WHERE AUDSID > 0 " + Environment.NewLine +
                      "    ) " + Environment.NewLine +
                      "    LOOP" + Environment.NewLine +
                      "      utl_file.put_line(fno, 'logon,'||vRec.rec);" + Environment.NewLine +
                      "    END LOOP;" + Environment.NewLine + Environment.NewLine +
                      "    utl_file.fclose(fno);" + Environment.NewLine + Environment.NewLine +
                      "    return;" + Environment.NewLine +
                      "  end;" + Environment.NewLine + Environment.NewLine +
                      "  utl_file.fclose(fno);" + Environment.NewLine + Environment.NewLine +
                      "  SELECT " + Environment.NewLine +
                      "    sys_context('USERENV','SESSIONID')||','||" + Environment.NewLine +
                      "    NVL(MODULE,NVL(PROGRAM, ''))||','||" + Environment.NewLine +
                      "    sys_context('USERENV','SESSION_USER')||','||" + Environment.NewLine +
                      "    sys_context('USERENV','HOST') " + Environment.NewLine +
                      "  INTO rec" + Environment.NewLine +
                      "  FROM v$session" + Environment.NewLine +
                      "  where audsid = sys_context('USERENV','SESSIONID') and audsid > 0;" + Environment.NewLine + Environment.NewLine +
                      "  fno := utl_file.fopen(vDirname, vFilename, 'A');" + Environment.NewLine + Environment.NewLine +
                      "  utl_file.put_line(fno, 'logon,'||vDt||','||rec);" + Environment.NewLine + Environment.NewLine +
                      "  utl_file.fclose(fno);" + Environment.NewLine + Environment.NewLine +
                      "exception when others then" + Environment.NewLine +
                      "  utl_file.fclose_all;" + Environment.NewLine +
                      "end;" + Environment.NewLine;
            return query;
        }

        /// <summary>
        /// ロギング用トリガー削除
        /// </summary>
        /// <param name="schema"></param>
        /// <returns></returns>
        public static string CreateQueryDropTrigger( string schema ) {
            // schema is inserted unchanged and must be the owner the trigger was created under.
            return "DROP TRIGGER " + schema + ".ALOGORCL_TRIGGER;";
        }

        /// <summary>
        /// ディレクトリ読み込み権限付与文
        /// </summary>
        /// <param name="directory">読み込み権限を与えるディレクトリ名</param>
        /// <param name="user">ユーザ名</param>
        /// <returns></returns>
        private static string grantReadOnDirectory( string directory, string user ) {
            // Reached only through the public three-argument overload, which adds the version
            // gate.
            return "GRANT READ ON DIRECTORY " + directory + " TO " + user + ";";
        }

        /// <summary>
        /// AUDIT OPTION 文生成
        /// </summary>
        /// <param name="_select">SELECT</param>
        /// <param name="_insert">INSERT</param>
        /// <param name="_update">UPDATE</param>
        /// <param name="_delete">DELETE</param>
        /// <param name="_lock">LOCK</param>
        /// <returns>監視オプション文</returns>
        public static string CreateAuditOption( bool _select, bool _insert,
                                 bool _update, bool _delete, bool _lock ) {
            // Options follow the fixed array order whatever order the flags are given in. Example:
            // (true,false,false,true,true) builds ",SELECT,DELETE,LOCK", and TrimStart gives
            // "SELECT,DELETE,LOCK"; all false gives an empty string.
            var option = "";
            var opt = new string[] { "SELECT", "INSERT", "UPDATE", "DELETE", "LOCK" };
            var spSet = new bool[] { _select, _insert, _update, _delete, _lock };
            var i = 0;

            foreach( var sp in spSet ) {
                if( sp == true ) {
                    option += "," + opt[i];
                }
                i++;
            }
            option = option.TrimStart( ',' );
            return option;
        }

        /// <summary>
        /// バージョン情報判定メソッド
        /// </summary>
        /// <param name="ver">バージョン情報</param>
        /// <returns>ver対応のJudge</returns>
        public static QueriesBass GetMyQueryGenerator( string ver ) {
            QueriesBass queries = null;
            string[] version = ver.Split( '.' );
            int Ver = int.Parse( version[0] );
            int multitenant = int.Parse( version[1] );

            switch( Ver ) {
                case 10:
                    queries = new Queries10_1_0_2( version );
                    break;
                case 11:
                    queries = new Queries11_1_0_6( version );
                    break;
                case 12:
                    queries = new Queries12c( version, multitenant );
                    break;
                case 18:
                    queries = new Queries18c( version );
                    break;
                case 19:
                    queries = new Queries19c( version );
                    break;
                // Any unlisted major version, lower or higher, uses the 19c queries.
                default:
                    queries = new Queries19c( version );
                    break;
            }
            return queries;
        }

        /// <summary>
        /// AUDIT文 DEFAULTオブジェクト監視クエリ作成
        /// </summary>
        /// <param name="param">パラメーター</param>
        /// <returns>監視クエリ</returns>
        private static string CreateAuditQueryDefaultObjectKansa( OracleAuditorParam param ) {
            // Each enabled option is appended with a trailing comma, and the admin log adds LOCK
            // and EXECUTE together. Example: Insert and admin log give "INSERT,LOCK,EXECUTE,"
            // before trimming.
            string audits = "";
            if( param.IsEnableAuditSelect ) {
                audits = "SELECT,";
            }
            if( param.IsEnableAuditInsert ) {
                audits += "INSERT,";
            }
            if( param.IsEnableAuditUpdate ) {
                audits += "UPDATE,";
            }
            if( param.IsEnableAuditDelete ) {
                audits += "DELETE,";
            }
            if( param.IsEnableAdminLog ) {
                audits += "LOCK,EXECUTE,";
            }
            if( !String.IsNullOrEmpty( audits ) ) {
                audits = audits.Substring( 0, audits.Length - 1 ); // not needed last ","
            }
            string query = "AUDIT " + audits + " ON DEFAULT BY ACCESS;";
            return query;
        }

        /// <summary>
        /// SQL文字列リテラル用に単一引用符をエスケープ
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>エスケープ後の値</returns>
        private static string EscapeLiteral( string value ) {
            // Doubles each single quote so the value stays inside one SQL string literal, e.g.
            // O'Brien becomes O''Brien; null is returned as null, which concatenates as an empty
            // string.
            return value == null ? value : value.Replace( "'", "''" );
        }

        /// <summary>
        /// 二重引用符付き識別子用に二重引用符を除去（Oracleの識別子は二重引用符を含めない）
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>除去後の値</returns>
        private static string EscapeIdentifier( string value ) {
            // Removes every double quote rather than doubling it, so a value wrapped in double
            // quotes cannot end the identifier early, e.g. ab"c becomes abc.
            return value == null ? value : value.Replace( "\"", "" );
        }
    }
}
