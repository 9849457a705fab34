/*
 * Extends the 10g statement lists for Oracle 11g. Most overrides call the base method and append
 * 11g entries, and the release-2 additions are gated on the minor version parsed from the stored
 * version array. The insert, delete and update methods replace the base lists outright, since
 * those are empty at 10g. The role method and the single SELECT statement method are inherited
 * unchanged.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Oracle 11g の監査文：10g の分に 11g で増えたもの（11.2 からはエディション）を加える
    /// </summary>
    public class Queries11_1_0_6 : Queries10_1_0_2
    {
        /// <summary>
        /// Privileges added for every 11g release, placed after the 10g privileges.
        /// </summary>
        private static readonly string[] SystemPrivileges11 =
        {
            "ADMINISTER SQL MANAGEMENT OBJECT", "ALTER ANY CUBE", "ALTER ANY CUBE DIMENSION", "ALTER ANY MEASURE FOLDER",
            "ALTER ANY MINING MODEL", "COMMENT ANY MINING MODEL", "CREATE ANY CUBE", "CREATE ANY CUBE DIMENSION",
            "CREATE ANY MEASURE FOLDER", "CREATE ANY MINING MODEL", "CREATE CUBE", "CREATE CUBE DIMENSION",
            "CREATE MEASURE FOLDER", "CREATE MINING MODEL", "DROP ANY CUBE", "DROP ANY CUBE DIMENSION",
            "DROP ANY MEASURE FOLDER", "DROP ANY MINING MODEL", "FLASHBACK ARCHIVE ADMINISTER",
        };

        /// <summary>
        /// Added only when IsRelease2OrLater is true.
        /// </summary>
        private static readonly string[] SystemPrivileges11_2 =
        {
            "ALTER ANY CUBE BUILD PROCESS", "ALTER ANY EDITION", "CREATE ANY CUBE BUILD PROCESS", "CREATE ANY EDITION",
            "CREATE CUBE BUILD PROCESS", "DROP ANY CUBE BUILD PROCESS", "DROP ANY EDITION",
        };

        public Queries11_1_0_6(string[] version) : base(version)
        {
        }

        private bool IsRelease2OrLater
        {
            // Reads the second version part. {"11","2","0","4"} gives 2 and true,
            // {"11","1","0","6"} gives false, and a one-part or non-numeric version also gives
            // false instead of throwing.
            get { return Version.Length > 1 && int.TryParse(Version[1], out int minor) && minor >= 2; }
        }

        public override List<string> CreateBunKansa3(string audittype, string usertype)
        {
            List<string> actionSql = base.CreateBunKansa3(audittype, usertype);
            // Appended after all inherited statement options, so it is the last statement.
            actionSql.Add(audittype + " MATERIALIZED VIEW" + usertype + ";");
            return actionSql;
        }

        public override List<string> CreateKengenKansa(string audittype, string usertype)
        {
            List<string> actionSql = base.CreateKengenKansa(audittype, usertype);
            // Resulting order is the 10g privileges, then the 11g ones, then the release-2 ones.
            actionSql.AddRange(ToAuditSql(audittype, usertype, SystemPrivileges11));
            if (IsRelease2OrLater)
            {
                actionSql.AddRange(ToAuditSql(audittype, usertype, SystemPrivileges11_2));
            }
            return actionSql;
        }

        public override List<string> createKengenKansa_Select(string audittype, string usertype)
        {
            List<string> actionSql = base.createKengenKansa_Select(audittype, usertype);
            // Cube, cube dimension, measure folder and mining model SELECT privileges follow the
            // 10g ones.
            actionSql.AddRange(ToAuditSql(audittype, usertype,
                new[] { "SELECT ANY CUBE", "SELECT ANY CUBE DIMENSION", "SELECT ANY MEASURE FOLDER", "SELECT ANY MINING MODEL" }));
            if (IsRelease2OrLater)
            {
                actionSql.Add(audittype + " SELECT ANY CUBE BUILD PROCESS" + usertype + ";");
            }
            return actionSql;
        }

        public override List<string> createKengenKansa_Insert(string audittype, string usertype)
        {
            // Does not call the base method, whose list is empty at 10g.
            return ToAuditSql(audittype, usertype, new[] { "INSERT ANY CUBE DIMENSION", "INSERT ANY MEASURE FOLDER" });
        }

        public override List<string> createKengenKansa_Delete(string audittype, string usertype)
        {
            return ToAuditSql(audittype, usertype, new[] { "DELETE ANY CUBE DIMENSION", "DELETE ANY MEASURE FOLDER" });
        }

        public override List<string> createKengenKansa_Update(string audittype, string usertype)
        {
            List<string> actionSql = ToAuditSql(audittype, usertype, new[] { "UPDATE ANY CUBE", "UPDATE ANY CUBE DIMENSION" });
            if (IsRelease2OrLater)
            {
                actionSql.Add(audittype + " UPDATE ANY CUBE BUILD PROCESS" + usertype + ";");
            }
            return actionSql;
        }
    }
}
