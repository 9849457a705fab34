/*
 * Builds the AUDIT or NOAUDIT statement lists for Oracle 10g by passing fixed option and privilege
 * arrays through the inherited ToAuditSql helper, one statement per entry in array order. Each
 * override fills one slot of the QueriesBass contract. The 11g class derives from this one and
 * extends these lists, so changes here also reach 11g. At this level the insert, delete and update
 * privilege lists are empty.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Oracle 10g の監査文
    /// </summary>
    public class Queries10_1_0_2 : QueriesBass
    {
        /// <summary>
        /// Statement audit options issued by CreateBunKansa3, 31 entries. The array order is the
        /// order of the returned statements.
        /// </summary>
        private static readonly string[] StatementOptions =
        {
            "CLUSTER", "CONTEXT", "DATABASE LINK", "DIMENSION", "DIRECTORY", "INDEX", "NOT EXISTS", "PROCEDURE",
            "PROFILE", "PUBLIC DATABASE LINK", "PUBLIC SYNONYM", "ROLE", "ROLLBACK SEGMENT", "SEQUENCE", "SYNONYM",
            "SYSTEM AUDIT", "SYSTEM GRANT", "TABLE", "TABLESPACE", "TRIGGER", "TYPE", "USER", "VIEW",
            "ALTER SEQUENCE", "ALTER TABLE", "COMMENT TABLE", "GRANT DIRECTORY", "GRANT PROCEDURE",
            "GRANT SEQUENCE", "GRANT TABLE", "GRANT TYPE",
        };

        /// <summary>
        /// System privileges audited by CreateKengenKansa, each entry becoming one statement. For
        /// example, AUDIT with usertype "" gives "AUDIT ALTER USER;".
        /// </summary>
        private static readonly string[] SystemPrivileges =
        {
            "ADMINISTER ANY SQL TUNING SET", "ADMINISTER DATABASE TRIGGER", "ADMINISTER RESOURCE MANAGER",
            "ADMINISTER SQL TUNING SET", "ADVISOR", "ALTER ANY ASSEMBLY", "ALTER ANY CLUSTER", "ALTER ANY DIMENSION",
            "ALTER ANY EVALUATION CONTEXT", "ALTER ANY INDEX", "ALTER ANY INDEXTYPE", "ALTER ANY LIBRARY",
            "ALTER ANY MATERIALIZED VIEW", "ALTER ANY OPERATOR", "ALTER ANY OUTLINE", "ALTER ANY PROCEDURE",
            "ALTER ANY ROLE", "ALTER ANY RULE", "ALTER ANY RULE SET", "ALTER ANY SEQUENCE", "ALTER ANY SQL PROFILE",
            "ALTER ANY TABLE", "ALTER ANY TRIGGER", "ALTER ANY TYPE", "ALTER DATABASE", "ALTER PROFILE",
            "ALTER RESOURCE COST", "ALTER ROLLBACK SEGMENT", "ALTER SESSION", "ALTER SYSTEM", "ALTER TABLESPACE",
            "ALTER USER", "ANALYZE ANY DICTIONARY", "ANALYZE ANY", "AUDIT ANY", "AUDIT SYSTEM", "BACKUP ANY TABLE",
            "BECOME USER", "CHANGE NOTIFICATION", "COMMENT ANY TABLE", "CREATE ANY ASSEMBLY", "CREATE ANY CLUSTER",
            "CREATE ANY CONTEXT", "CREATE ANY DIMENSION", "CREATE ANY DIRECTORY", "CREATE ANY EVALUATION CONTEXT",
            "CREATE ANY INDEX", "CREATE ANY INDEXTYPE", "CREATE ANY JOB", "CREATE ANY LIBRARY",
            "CREATE ANY MATERIALIZED VIEW", "CREATE ANY OPERATOR", "CREATE ANY OUTLINE", "CREATE ANY PROCEDURE",
            "CREATE ANY RULE", "CREATE ANY RULE SET", "CREATE ANY SEQUENCE", "CREATE ANY SQL PROFILE",
            "CREATE ANY SYNONYM", "CREATE ANY TABLE", "CREATE ANY TRIGGER", "CREATE ANY TYPE", "CREATE ANY VIEW",
            "CREATE ASSEMBLY", "CREATE CLUSTER", "CREATE DATABASE LINK", "CREATE DIMENSION",
            "CREATE EVALUATION CONTEXT", "CREATE EXTERNAL JOB", "CREATE INDEXTYPE", "CREATE JOB", "CREATE LIBRARY",
            "CREATE MATERIALIZED VIEW", "CREATE OPERATOR", "CREATE PROCEDURE", "CREATE PROFILE",
            "CREATE PUBLIC DATABASE LINK", "CREATE PUBLIC SYNONYM", "CREATE ROLE", "CREATE ROLLBACK SEGMENT",
            "CREATE RULE", "CREATE RULE SET", "CREATE SEQUENCE", "CREATE SYNONYM", "CREATE TABLE",
            "CREATE TABLESPACE", "CREATE TRIGGER", "CREATE TYPE", "CREATE USER", "CREATE VIEW",
            "DEBUG ANY PROCEDURE", "DEBUG CONNECT SESSION", "DEQUEUE ANY QUEUE", "DROP ANY CLUSTER",
            "DROP ANY CONTEXT", "DROP ANY DIMENSION", "DROP ANY DIRECTORY", "DROP ANY EVALUATION CONTEXT",
            "DROP ANY INDEX", "DROP ANY INDEXTYPE", "DROP ANY LIBRARY", "DROP ANY MATERIALIZED VIEW",
            "DROP ANY OPERATOR", "DROP ANY OUTLINE", "DROP ANY PROCEDURE", "DROP ANY ROLE", "DROP ANY RULE",
            "DROP ANY RULE SET", "DROP ANY SEQUENCE", "DROP ANY SQL PROFILE", "DROP ANY SYNONYM", "DROP ANY TABLE",
            "DROP ANY TRIGGER", "DROP ANY TYPE", "DROP ANY VIEW", "DROP PROFILE", "DROP PUBLIC DATABASE LINK",
            "DROP PUBLIC SYNONYM", "DROP ROLLBACK SEGMENT", "DROP TABLESPACE", "DROP USER", "ENQUEUE ANY QUEUE",
            "EXECUTE ANY ASSEMBLY", "EXECUTE ANY CLASS", "EXECUTE ANY EVALUATION CONTEXT", "EXECUTE ANY INDEXTYPE",
            "EXECUTE ANY LIBRARY", "EXECUTE ANY OPERATOR", "EXECUTE ANY PROGRAM", "EXECUTE ANY RULE",
            "EXECUTE ANY RULE SET", "EXECUTE ANY TYPE", "EXECUTE ASSEMBLY", "EXEMPT ACCESS POLICY",
            "EXPORT FULL DATABASE", "FLASHBACK ANY TABLE", "FORCE ANY TRANSACTION", "FORCE TRANSACTION",
            "GLOBAL QUERY REWRITE", "GRANT ANY OBJECT PRIVILEGE", "GRANT ANY PRIVILEGE", "GRANT ANY ROLE", "INDEX",
            "IMPORT FULL DATABASE", "MANAGE ANY FILE GROUP", "MANAGE ANY QUEUE", "MANAGE FILE GROUP",
            "MANAGE SCHEDULER", "MANAGE TABLESPACE", "MERGE ANY VIEW", "ON COMMIT REFRESH", "QUERY REWRITE",
            "READ ANY FILE GROUP", "REDEFINE ANY TABLE", "RESTRICTED SESSION", "RESUMABLE", "UNDER ANY TABLE",
            "UNDER ANY TYPE", "UNDER ANY VIEW", "UNLIMITED TABLESPACE",
        };

        /// <summary>
        /// The split version is only stored by the base class; nothing in this class branches on
        /// it.
        /// </summary>
        public Queries10_1_0_2(string[] version) : base(version)
        {
        }

        public override List<string> CreateBunKansa3(string audittype, string usertype)
        {
            // With audittype "NOAUDIT" and usertype "", the first entry yields "NOAUDIT CLUSTER;".
            return ToAuditSql(audittype, usertype, StatementOptions);
        }

        public override string createBunKansa_Select(string audittype, string usertype)
        {
            // Returns a single statement rather than a list. usertype is appended with no
            // separator, so it must be empty or start with a space; an empty usertype gives "AUDIT
            // SELECT SEQUENCE;".
            return audittype + " SELECT SEQUENCE" + usertype + ";";
        }

        public override List<string> CreateKengenKansa(string audittype, string usertype)
        {
            return ToAuditSql(audittype, usertype, SystemPrivileges);
        }

        public override List<string> CreateKengenKansaRole(string audittype, string usertype)
        {
            // Audits the DBA and RESOURCE roles with the caller's audittype.
            List<string> actionSql = ToAuditSql(audittype, usertype, new[] { "DBA", "RESOURCE" });
            // The four ANY TABLE privileges are always sent as NOAUDIT, whatever audittype is.
            // They come after the role statements, so they run last when the list is executed in
            // order.
            actionSql.AddRange(ToAuditSql("NOAUDIT", usertype,
                new[] { "SELECT ANY TABLE", "INSERT ANY TABLE", "UPDATE ANY TABLE", "DELETE ANY TABLE" }));
            return actionSql;
        }

        public override List<string> createKengenKansa_Select(string audittype, string usertype)
        {
            // Covers only dictionary, sequence and transaction SELECT privileges; the 11g override
            // appends its own SELECT privileges to this list.
            return ToAuditSql(audittype, usertype,
                new[] { "SELECT ANY DICTIONARY", "SELECT ANY SEQUENCE", "SELECT ANY TRANSACTION" });
        }

        public override List<string> createKengenKansa_Insert(string audittype, string usertype)
        {
            // Returns a new empty list rather than null, so callers can iterate or AddRange
            // without a check; the 11g class replaces it with real privileges.
            return new List<string>();
        }

        public override List<string> createKengenKansa_Delete(string audittype, string usertype)
        {
            // Empty for 10g, like the insert list; overridden in 11g.
            return new List<string>();
        }

        public override List<string> createKengenKansa_Update(string audittype, string usertype)
        {
            // Empty for 10g; the 11g override supplies cube update privileges.
            return new List<string>();
        }
    }
}
