/*
 * Abstract base for per-version builders of Oracle AUDIT and NOAUDIT statement text. It keeps the
 * split version for subclasses and declares the list-producing methods they fill in. Subclasses
 * turn arrays into statements through ToAuditSql, while the session statements are fixed and
 * shared by every version.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// バージョン毎の監査文（AUDIT / NOAUDIT）を作る基底クラス。
    /// audittype は "AUDIT" か "NOAUDIT"、usertype は "" か " BY ユーザ"。
    /// </summary>
    public abstract class QueriesBass
    {
        /// <summary>DBバージョンを '.' で分けたもの</summary>
        protected readonly string[] Version;

        protected QueriesBass(string[] version)
        {
            Version = version;
        }

        // 文監査
        public abstract List<string> CreateBunKansa3(string audittype, string usertype);

        public abstract string createBunKansa_Select(string audittype, string usertype);

        // 権限監査
        public abstract List<string> CreateKengenKansa(string audittype, string usertype);

        public abstract List<string> CreateKengenKansaRole(string audittype, string usertype);

        public abstract List<string> createKengenKansa_Select(string audittype, string usertype);

        public abstract List<string> createKengenKansa_Insert(string audittype, string usertype);

        public abstract List<string> createKengenKansa_Delete(string audittype, string usertype);

        public abstract List<string> createKengenKansa_Update(string audittype, string usertype);

        // ログオン・ログオフの文監査
        public string CreateLogonLogoffByStm(string audittype, string usertype)
        {
            // With usertype "" this gives "AUDIT SESSION;".
            return audittype + " SESSION" + usertype + ";";
        }

        // ログオン・ログオフの権限監査
        public string CreateLogonLogoffByPriv(string audittype, string usertype)
        {
            return audittype + " CREATE SESSION" + usertype + ";";
        }

        /// <summary>
        /// Joins audittype, a space, the item, usertype and ";". For example, ("NOAUDIT", " BY U1",
        /// ["ALTER USER"]) gives "NOAUDIT ALTER USER BY U1;". usertype gets no separator, so it
        /// must start with a space or be empty. An empty sequence gives an empty list.
        /// </summary>
        protected static List<string> ToAuditSql(string audittype, string usertype, IEnumerable<string> optionsOrPrivileges)
        {
            List<string> actionSql = new List<string>();
            foreach (string item in optionsOrPrivileges)
            {
                actionSql.Add(audittype + " " + item + usertype + ";");
            }
            return actionSql;
        }
    }
}
