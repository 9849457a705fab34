/*
 * Checks object-grant rows built by Validate for a required privilege on a named object, reporting
 * each missing one as a "PRIV ON OBJECT" string. CheckErrorProvs turns the collected strings into
 * a pass flag and a comma-separated message.
 */
using ALog.Domain.Common;
using System;
using System.Collections;
using System.Collections.Generic;

using ALog.Domain.Common.Data.Oracle;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Utils
{
    public class ValidateSt
    {
        /// <param name="priv">動作中のユーザが有するオブジェクト権限のリストを渡す</param>
        public static List<String> IsEnoghPrivs_On_V_SESSION(ArrayList priv)
        {
            return IsEnoghUserTblPrivs(priv, "V_$SESSION", "SELECT");
        }
        /// <param name="priv">動作中のユーザが有するオブジェクト権限のリストを渡す</param>
        public static List<String> IsEnoghPrivs_On_V_INSTANCE(ArrayList priv)
        {
            return IsEnoghUserTblPrivs(priv, "V_$INSTANCE", "SELECT");
        }
        /// <param name="priv">動作中のユーザが有するオブジェクト権限のリストを渡す</param>
        public static List<String> IsEnoghPrivsForFileAccess(ArrayList priv)
        {
            return IsEnoghUserTblPrivs(priv, "UTL_FILE", "EXECUTE");
        }

        public static List<String> IsEnoghPrivsForSysAudDel(ArrayList priv)
        {
            return IsEnoghUserTblPrivs(priv, "AUD$", "DELETE");
        }

        /// <summary>
        /// Passes if any row has exactly objectName at index 1 and privType at index 3, whatever
        /// its owner or grantor. Otherwise it returns one entry such as "EXECUTE ON UTL_FILE", and
        /// an empty priv list always fails.
        /// </summary>
        private static List<String> IsEnoghUserTblPrivs(ArrayList priv, String objectName, String privType)
        {
            bool _validateFlg = false;
            List<String> errorList= new List<String>();
            foreach (ArrayList row in priv)
            {
                if (row[1].ToString().Equals(objectName, StringComparison.Ordinal))
                {
                    if (row[3].ToString().Equals(privType, StringComparison.Ordinal))
                    {
                        _validateFlg = true;
                    }
                }
            }
            if (!_validateFlg)
            {
                errorList.Add(privType+" ON "+objectName);
            }
            return errorList;
        }
        /// <summary>
        /// Joins the entries with commas in list order and returns true only for an empty list,
        /// leaving errorPrivs empty. For example, ["SELECT ON V_$SESSION", "DELETE ON AUD$"] gives
        /// false and "SELECT ON V_$SESSION,DELETE ON AUD$".
        /// </summary>
        public static bool CheckErrorProvs(List<String> errorList,  out String errorPrivs)
        {
            bool return_flg = false;

            errorPrivs = "";
            int count = 0;

            foreach (string str in errorList)
            {
                if (count == 0)
                {
                    errorPrivs = errorPrivs + str;
                }
                else
                {
                    errorPrivs = errorPrivs + "," + str;
                }
                count++;
            }
            if (count == 0)
            {
                return_flg = true;
            }
            return return_flg;
        }

        public static bool UserChek(String user)
        {
            //上限ロジカルではすべてのユーザにおいて実施可能だが、
            //SYSユーザの場合は特権情報以外の取得処理で権限不正となる
            //今回のマイルストーンではSYS以外のユーザ切り替えは行わないので、上限ロジカルとの相違はここに吸収する
            if (user.ToUpper().Equals("SYS", StringComparison.Ordinal))
            {
                return true;
            }
            return false;
        }
    }
}
