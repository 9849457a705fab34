/*
 * Builds Oracle AUDIT statement text from rows of audit settings held in Hashtables. ConvTimimig
 * folds the success and failure timings into a code such as "A/S": the left side is the timing for
 * successful calls and the right side for failed ones, with A for BY ACCESS, S for BY SESSION and
 * - for none. CreateAuditStmtAll and CreateAuditObjectAll turn each code into one or two
 * statements built from the GetUser, GetTimimg and GetSuccess fragments. Names are wrapped in
 * double quotes, with any embedded quotes doubled.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Data;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    public static class QueryConstructorSt
    {
        //CASCADE　指定はAuditに存在しないので指定しない。
        public static String[] objectTypeList = new String[] { "PACKAGE", "FUNCTION", "PROCEDURE", "TABLE", "VIEW", "MATERIALIZED VIEW" };

        #region Auditステートメント系処理
        /// <summary>
        /// Reads USER_NAME, the SUCCESS_FAILURE code and the option, which is AUDIT_OPTION, or
        /// PRIVILEGE when AUDIT_OPTION is missing or empty. "A/A" and "S/A" behave differently:
        /// "A/A" and "S/S" each give one statement with no WHENEVER clause. For example, user
        /// SCOTT, option SELECT TABLE and "A/-" give the single statement AUDIT SELECT TABLE BY
        /// "SCOTT" BY ACCESS WHENEVER SUCCESSFUL.
        /// </summary>
        public static List<String> CreateAuditStmtAll(Hashtable clums)
        {
            String user = (String)clums["USER_NAME"];
            String options = String.IsNullOrEmpty((String)clums["AUDIT_OPTION"]) ? (String)clums["PRIVILEGE"] : (String)clums["AUDIT_OPTION"];
            String successFailure = (String)clums["SUCCESS_FAILURE"];
            List<String> list = new List<String>();
            if (successFailure.Contains("A/A"))
            {
                list.Add(CreateStmtAuditQuery(options,user,true));
            }else if (successFailure.Contains("S/S"))
            {
                list.Add(CreateStmtAuditQuery(options, user, false));
            }
            else
            {
                // Each side is tested separately, so "S/A" adds BY SESSION WHENEVER SUCCESSFUL and
                // then BY ACCESS WHENEVER NOT SUCCESSFUL, in that order.
                if (successFailure.Contains("A/"))
                {
                    list.Add(CreateStmtAuditQuery(options, user, true, true));
                }
                if (successFailure.Contains("S/"))
                {
                    list.Add(CreateStmtAuditQuery(options, user, false, true));
                }
                if (successFailure.Contains("/A"))
                {
                    list.Add(CreateStmtAuditQuery(options, user, true, false));
                }
                if (successFailure.Contains("/S"))
                {
                    list.Add(CreateStmtAuditQuery(options, user, false, false));
                }
                if (successFailure.Contains("-/-"))
                {
                    list.Add(CreateStmtAuditQuery(options, user, false, false));
                }
            }
            return list;
        }


        /// <summary>
        /// Adapts a privilege row by copying USER_NAME, PROXY_NAME and PRIVILEGE as strings and
        /// folding SUCCESS and FAILURE into a code. Since no AUDIT_OPTION key is added, the lookup
        /// in CreateAuditStmtAll yields null and PRIVILEGE becomes the option. Every column read
        /// here must be present, because ToString is called on it.
        /// </summary>
        public static List<String> CreateAuditPrivsAll(Hashtable tb)
        {
            Hashtable hs = new Hashtable();
            hs.Add("USER_NAME", tb["USER_NAME"].ToString());
            hs.Add("PROXY_NAME", tb["PROXY_NAME"].ToString());
            hs.Add("PRIVILEGE", tb["PRIVILEGE"].ToString());
            hs.Add("SUCCESS_FAILURE", ConvTimimig(tb["SUCCESS"].ToString(), tb["FAILURE"].ToString()));
            List<String> list = CreateAuditStmtAll(hs);
            return list;
        }

        /// <summary>
        /// Same adaptation for statement rows, but it copies AUDIT_OPTION instead of PRIVILEGE;
        /// only the case of its first letter sets its name apart from CreateAuditStmtAll.
        /// </summary>
        public static List<String> createAuditStmtAll(Hashtable tb)
        {
            Hashtable hs = new Hashtable();
            hs.Add("USER_NAME", tb["USER_NAME"].ToString());
            hs.Add("PROXY_NAME", tb["PROXY_NAME"].ToString());
            hs.Add("AUDIT_OPTION", tb["AUDIT_OPTION"].ToString());
            hs.Add("SUCCESS_FAILURE", ConvTimimig(tb["SUCCESS"].ToString(), tb["FAILURE"].ToString()));
            List<String> list = CreateAuditStmtAll(hs);
            return list;
        }

        /// <summary>
        /// timimg picks BY ACCESS or BY SESSION and success picks WHENEVER SUCCESSFUL or NOT
        /// SUCCESSFUL; an empty userName drops the BY user part.
        /// </summary>
        public static String CreateStmtAuditQuery (String opts,String userName,Boolean timimg,Boolean success)
        {
            String query = "AUDIT "+opts+" "+GetByWhenever(userName, timimg, success);
            return query;
        }
        /// <summary>
        /// With no WHENEVER clause the statement covers both outcomes. The text ends in the
        /// trailing space left by GetTimimg.
        /// </summary>
        public static String CreateStmtAuditQuery(String opts, String userName, Boolean timimg)
        {
            String query = "AUDIT " + opts + " " + GetByWhenever(userName,timimg);
            return query;
        }
        #endregion
        #region Auditハンドラ系処理


        /// <summary>
        /// Reads OWNER and OBJECT_NAME, then groups every column whose value contains each timing
        /// code. It emits statements for each non-empty group in a fixed order: one statement when
        /// a single timing applies, two when the sides differ. The left side maps to WHENEVER
        /// SUCCESSFUL and the right side to WHENEVER NOT SUCCESSFUL, and "-/-" is never queried. Go
        /// by the code string passed to GetOptsCommand, not by the variable names.
        /// </summary>
        public static List<String> CreateAuditObjectAll(Hashtable clums)
        {
            String schemaName = (String)clums["OWNER"];
            String objctName = (String)clums["OBJECT_NAME"];
            ArrayList successSucceful = GetOptsCommand(clums, "A/A");
            ArrayList successByTiming = GetOptsCommand(clums, "A/S");
            ArrayList successAllDisplay = GetOptsCommand(clums, "A/-");

            ArrayList failureSucceful = GetOptsCommand(clums, "-/A");
            ArrayList failurebyTiming = GetOptsCommand(clums, "S/S");

            ArrayList failureAllDisplay = GetOptsCommand(clums, "S/A");
            ArrayList allDisplaySuccess = GetOptsCommand(clums, "S/-");
            ArrayList allDisplayFailure = GetOptsCommand(clums, "-/S");

            List<String> list = new List<String>();
            if (successSucceful.Count > 0)
            {
                list.Add(CreateObjAuditQuery(successSucceful, schemaName, objctName, true));
            }
            // For example, columns SEL and INS both holding "A/S" on SCOTT.EMP give AUDIT SEL,INS
            // ON "SCOTT"."EMP" BY ACCESS WHENEVER SUCCESSFUL, then the same statement with BY
            // SESSION WHENEVER NOT SUCCESSFUL. The order of SEL and INS follows Hashtable key
            // order.
            if (successByTiming.Count > 0)
            {
                list.Add(CreateObjAuditQuery(successByTiming, schemaName, objctName, true, true));
                list.Add(CreateObjAuditQuery(successByTiming, schemaName, objctName, false, false));
            }
            if (successAllDisplay.Count > 0)
            {
                list.Add(CreateObjAuditQuery(successAllDisplay, schemaName, objctName, true, true));
            }
            if (failureSucceful.Count > 0)
            {
                list.Add(CreateObjAuditQuery(failureSucceful, schemaName, objctName, true, false));
            }
            if (failurebyTiming.Count > 0)
            {
                list.Add(CreateObjAuditQuery(failurebyTiming, schemaName, objctName, false));
            }
            if (failureAllDisplay.Count > 0)
            {
                list.Add(CreateObjAuditQuery(failureAllDisplay, schemaName, objctName, false, true));
                list.Add(CreateObjAuditQuery(failureAllDisplay, schemaName, objctName, true, false));
            }
            if (allDisplaySuccess.Count > 0)
            {
                list.Add(CreateObjAuditQuery(allDisplaySuccess, schemaName, objctName, false, true));
            }
            if (allDisplayFailure.Count > 0)
            {
                list.Add(CreateObjAuditQuery(allDisplayFailure, schemaName, objctName, false, false));
            }
            return list;
        }

        /// <summary>
        /// Passes an empty user to GetByWhenever, so no BY user part appears. The object is written
        /// as "schema"."object".
        /// </summary>
        public static string CreateObjAuditQuery (ArrayList opts, String schemaName, String objctName, Boolean timimg)
        {

            String objName = "\"" + QuoteIdentifier(schemaName) + "\".\"" + QuoteIdentifier(objctName) + "\"";
            string query = "AUDIT " + GetOpts(opts) + " ON " + objName + " " + GetByWhenever(timimg);
           
            return query;
        }
        public static String CreateObjAuditQuery (ArrayList opts, String schemaName, String objctName, Boolean timimg,Boolean success)
        {

            String objName = "\"" + QuoteIdentifier(schemaName) + "\".\"" + QuoteIdentifier(objctName) + "\"";
            String query = "AUDIT " + GetOpts(opts) + " ON " + objName + " " + GetByWhenever(timimg, success);

            return query;
        }
        #endregion

        #region 文章作成系処理
        public static String GetByWhenever(bool timimg)
        {
            return _GetBy("", timimg);
        }

        public static String GetByWhenever(String user, bool timimg)
        {
            return _GetBy(user, timimg);
        }

        /// <summary>
        /// Joins the optional BY "user" fragment and the timing fragment. Both end in a space, so
        /// the result ends in one too.
        /// </summary>
        public static String _GetBy(String user,bool timimg)
        {
            String setUser = GetUser(user);
            String setTimimg = GetTimimg(timimg);
            String buf = setUser+setTimimg;

            return buf;
        }

        public static String GetByWhenever(bool timimg,bool success)
        {
            return _GetByWhenever("", timimg, success);
        }

        public static String GetByWhenever(String user, bool timimg,bool success)
        {
            return _GetByWhenever(user, timimg,success);
        }

        /// <summary>
        /// Adds the WHENEVER fragment after those two; it has no trailing space and closes the
        /// statement text.
        /// </summary>
        public static String _GetByWhenever(String user, bool timimg,bool success)
        {
            String setUser = GetUser(user);
            String setTimimg = GetTimimg(timimg);
            String setSuccess = GetSuccess(success);
            String buf = setUser + setTimimg + setSuccess;

            return buf;
        }

        /// <summary>
        /// Matches by substring, not equality, and returns keys in Hashtable enumeration order.
        /// Every value is cast to String and searched, so all values must be non-null strings.
        /// </summary>
        public static ArrayList GetOptsCommand(Hashtable clumt, String type)
        {
            ArrayList list = new ArrayList();
            foreach (Object key in clumt.Keys)
            {
                String check = (String)clumt[key];
                if (check.Contains(type))
                {
                    list.Add(key);
                }
            }
            return list;
        }

        /// <summary>
        /// Uses exact, case-sensitive matching: "BY ACCESS" becomes A, "BY SESSION" becomes S, and
        /// anything else becomes -. For example, ("BY ACCESS", "") gives "A/-".
        /// </summary>
        public static String ConvTimimig(String success, String failure)
        {
            String key = "";
            if (success.Equals("BY ACCESS", StringComparison.Ordinal))
            {
                key = "A";
            }
            else if (success.Equals("BY SESSION", StringComparison.Ordinal))
            {
                key = "S";
            }
            else
            {
                key = "-";
            }
            key += "/";
            if (failure.Equals("BY ACCESS", StringComparison.Ordinal))
            {
                key += "A";
            }
            else if (failure.Equals("BY SESSION", StringComparison.Ordinal))
            {
                key += "S";
            }
            else
            {
                key += "-";
            }
            return key;
        }

        /// <summary>
        /// Pairs each name with the row value at the same position, stored as a string; DBNull
        /// becomes an empty string. The row needs at least as many items as there are names, and a
        /// repeated name makes Hashtable.Add throw.
        /// </summary>
        public static Hashtable SetData(List<String> clums, DataRow row)
        {
            Hashtable hs = new Hashtable(clums.Count);
            int i = 0;
            foreach (String key in clums)
            {
                hs.Add(key, row.ItemArray[i].ToString());
                i++;
            }
            return hs;
        }


        /// <summary>
        /// Returns BY "name" followed by a space, or an empty string for a null or empty user.
        /// </summary>
        public static String GetUser(String user)
        {
            String buf = "";
            if (String.IsNullOrEmpty(user) == false)
            {
                buf = "BY \"" + QuoteIdentifier(user) + "\" ";
            }
            return buf;
        }

        public static String GetTimimg(Boolean timimg)
        {
            String buf = "BY ACCESS";
            if (timimg == false)
            {
                buf = "BY SESSION";
            }
            return buf + " ";
        }

        public static String GetSuccess(Boolean success)
        {
            String sucess = "WHENEVER SUCCESSFUL";
            if (success == false)
            {
                sucess = "WHENEVER NOT SUCCESSFUL";
            }
            return sucess;
        }

        /// <summary>
        /// Joins the options with commas and no spaces, so [SELECT, UPDATE] gives "SELECT,UPDATE";
        /// an empty list gives an empty string.
        /// </summary>
        public static String GetOpts(ArrayList opts)
        {
            string _opt = "";
            if (opts.Count == 0)
            {
                return "";
            }
            else
            {
                int cnt = 0;
                foreach (Object key in opts)
                {
                    if (cnt == 0)
                    {
                        _opt = (String)key;
                    }
                    else
                    {
                        _opt = _opt + "," + (String)key;
                    }
                    cnt++;
                }
                return _opt;
            }
        }

        /// <summary>
        /// Doubles embedded double quotes so that, once wrapped in quotes, the name stays one
        /// identifier: a"b is emitted as "a""b". Null becomes an empty string.
        /// </summary>
        private static String QuoteIdentifier(String name)
        {
            if (name == null)
            {
                return "";
            }
            return name.Replace("\"", "\"\"");
        }
        #endregion

    }
}
