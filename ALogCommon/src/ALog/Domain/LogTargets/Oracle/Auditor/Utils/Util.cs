/*
 * List helpers that compare and combine string lists using case-sensitive List.Contains, plus two
 * fragments of audit statement text.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Utils
{
    public static class Util
    {
        /// <summary>
        /// Returns the items of small that are absent from big, in small's order, as a new list; a
        /// duplicate missing item appears once per occurrence.
        /// </summary>
        public static List<String> IsContainAll(List<String> small, List<String> big)
        {
            List<String> errPrivs = new List<String>();
            foreach (String _small in small)
            {
                if (big.Contains(_small) == false)
                {
                    errPrivs.Add(_small);
                }
            }
            return errPrivs;
        }
        #region Mag.Postgres

        /// <summary>
        /// Modifies aList in place, appending each bList item it lacks, and returns that same
        /// instance, so anyone holding aList sees the change.
        /// </summary>
        public static List<String> MargArrayList(List<String> aList, List<String> bList)
        {
            foreach (String bval in bList)
            {
                if (aList.Contains(bval) == false)
                {
                    aList.Add(bval);
                }
            }
            return aList;
        }

        /// <summary>
        /// Returns a new list of the allList items not found in denyList, keeping their order and
        /// duplicates. A null denyList returns allList itself, not a copy.
        /// </summary>
        public static List<String> DenyList(List<String> allList, List<String> denyList)
        {
            if (denyList == null)
            {
                return allList;
            }
            List<String> returnList = new List<String>();
            bool[] denyFlg = new bool[allList.Count];
            int schemaIndex = 0;
            foreach (String schema in allList)
            {
                if (denyList.Contains(schema))
                {
                    denyFlg[schemaIndex] = true;
                }
                schemaIndex++;
            }
            int valueIndex = 0;
            foreach (String val in allList)
            {
                if (!(denyFlg[valueIndex]))
                {
                    returnList.Add(val);
                }
                valueIndex++;
            }

            return returnList;
        }
        #endregion


        public static String AuditType(bool bl)
        {
            if (bl)
            {
                return "AUDIT";
            }
            else
            {
                return "NOAUDIT";
            }
        }

        /// <summary>
        /// Unlike GetUser in QueryConstructorSt, this clause starts with a space and has none after
        /// it: SCOTT gives " BY "SCOTT"", with embedded quotes doubled.
        /// </summary>
        public static String UserType(String user)
        {
            if (String.IsNullOrEmpty(user))
            {
                return "";
            }
            else
            {
                return " BY \"" + user.Replace("\"", "\"\"") + "\"";
            }
        }
    }
}
