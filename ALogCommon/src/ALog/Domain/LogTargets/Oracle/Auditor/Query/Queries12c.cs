/*
 * Builds the text of Oracle AUDIT and NOAUDIT statements, one statement per string, by placing
 * fixed option names between a leading verb and a trailing clause that the caller supplies. Each
 * method overrides a QueriesBass member and builds a fresh result on every call. One method
 * returns a single string and the rest return lists, so calls can come in any order and repeat
 * without affecting each other. The only state is the minor version number given to the
 * constructor, which only CreateKengenKansa reads, to decide whether 19 extra privilege statements
 * are appended. Nothing here runs SQL; the statements are only returned.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Supplies statement lists for one server version: the version array goes to QueriesBass and
    /// the minor version stays here. Every builder uses the same concatenation pattern, audittype +
    /// " " + option + usertype + ";", so the leading verb and trailing clause are whatever text the
    /// caller passes. No quoting or validation happens, so both arguments reach the SQL text
    /// exactly as given.
    /// </summary>
    public class Queries12c : QueriesBass
    {
        /// <summary>
        /// Minor part of the server version, stored once by the constructor and never changed
        /// afterwards. Only CreateKengenKansa reads it, comparing it against 1; the other builders
        /// return the same statements whatever its value.
        /// </summary>
        private int MinorVer;

        /// <summary>
        /// Hands the version array to QueriesBass unchanged and keeps minorVer for the privilege
        /// list. minorVer is not range-checked, so 0, 1 and negative values all behave alike: none
        /// of them passes the "greater than 1" test in CreateKengenKansa.
        /// </summary>
        public Queries12c(string[] version, int minorVer) : base(version) {
            MinorVer = minorVer;
        }

        /// <summary>
        /// Returns 33 statements covering object kinds such as CLUSTER, TABLE and VIEW, followed by
        /// operation-and-object pairs such as ALTER TABLE and GRANT TYPE. Every entry uses the same
        /// audittype and usertype. The list does not depend on MinorVer, and its order matches the
        /// order of the Add calls below.
        /// </summary>
        public override List<string> CreateBunKansa3(string audittype, string usertype)
        {
            // A new list is built on every call, so a caller can add to or remove from the result
            // without changing what later calls return.
            List<string> actionSql = new List<string>();

            // usertype is appended with no separating space, so a non-empty clause must start with
            // its own space. For example, audittype "AUDIT" with usertype " BY X" gives "AUDIT
            // CLUSTER BY X;", and with an empty usertype it gives "AUDIT CLUSTER;". C# treats a
            // null string in concatenation as empty, so a null audittype gives " CLUSTER;" with no
            // verb.
            actionSql.Add(audittype + " CLUSTER" + usertype + ";");
            actionSql.Add(audittype + " CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " DIRECTORY" + usertype + ";");
            actionSql.Add(audittype + " INDEX" + usertype + ";");
            actionSql.Add(audittype + " MATERIALIZED VIEW" + usertype + ";");
            actionSql.Add(audittype + " NOT EXISTS" + usertype + ";");
            actionSql.Add(audittype + " PLUGGABLE DATABASE" + usertype + ";");
            actionSql.Add(audittype + " PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " PROFILE" + usertype + ";");
            actionSql.Add(audittype + " PUBLIC DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " PUBLIC SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " ROLE" + usertype + ";");
            actionSql.Add(audittype + " ROLLBACK SEGMENT" + usertype + ";");
            actionSql.Add(audittype + " SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " SYSTEM AUDIT" + usertype + ";");
            actionSql.Add(audittype + " SYSTEM GRANT" + usertype + ";");
            actionSql.Add(audittype + " TABLE" + usertype + ";");
            actionSql.Add(audittype + " TABLESPACE" + usertype + ";");
            actionSql.Add(audittype + " TRIGGER" + usertype + ";");
            actionSql.Add(audittype + " TYPE" + usertype + ";");
            actionSql.Add(audittype + " USER" + usertype + ";");
            actionSql.Add(audittype + " VIEW" + usertype + ";");
            // From here each entry names an operation together with an object kind rather than a
            // bare object kind. They are built by the same concatenation.
            actionSql.Add(audittype + " ALTER SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " ALTER TABLE" + usertype + ";");
            actionSql.Add(audittype + " COMMENT TABLE" + usertype + ";");
            actionSql.Add(audittype + " GRANT DIRECTORY" + usertype + ";");
            actionSql.Add(audittype + " GRANT PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " GRANT SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " GRANT TABLE" + usertype + ";");
            actionSql.Add(audittype + " GRANT TYPE" + usertype + ";");

            // Always 33 entries, whatever the arguments, including empty or null ones.
            return actionSql;
        }

        /// <summary>
        /// Returns only one statement as a plain string rather than a list, so a caller cannot
        /// treat it like the other builders' results. It uses the same joining rules: usertype
        /// follows the option with no space and a semicolon ends the text.
        /// </summary>
        public override string createBunKansa_Select(string audittype, string usertype)
        {
            // With audittype "NOAUDIT" and usertype " BY X" the result is "NOAUDIT SELECT SEQUENCE
            // BY X;".
            return audittype + " SELECT SEQUENCE" + usertype + ";";
        }

        /// <summary>
        /// Returns the system-privilege statements. Entries that name SELECT, INSERT, DELETE or
        /// UPDATE ANY on cubes, measure folders and the like are absent here and come from the four
        /// createKengenKansa_ builders below. The length depends on MinorVer: 208 entries when it
        /// is 1 or less, and 227 when it is above 1.
        /// </summary>
        public override List<string> CreateKengenKansa(string audittype, string usertype)
        {
            // Fresh list per call. The fixed block is added first and the version-gated block,
            // when present, is appended at the end, so the shared entries keep the same positions
            // in both cases.
            List<string> actionSql = new List<string>();

            // The 208 entries from here to USE ANY SQL TRANSLATION PROFILE are added for every
            // MinorVer value. Each one follows the audittype + " " + privilege + usertype + ";"
            // pattern used throughout the class.
            actionSql.Add(audittype + " ADMINISTER ANY SQL TUNING SET" + usertype + ";");
            actionSql.Add(audittype + " ADMINISTER DATABASE TRIGGER" + usertype + ";");
            actionSql.Add(audittype + " ADMINISTER KEY MANAGEMENT" + usertype + ";");
            actionSql.Add(audittype + " ADMINISTER RESOURCE MANAGER" + usertype + ";");
            actionSql.Add(audittype + " ADMINISTER SQL MANAGEMENT OBJECT" + usertype + ";");
            actionSql.Add(audittype + " ADMINISTER SQL TUNING SET" + usertype + ";");
            actionSql.Add(audittype + " ADVISOR" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY ASSEMBLY" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY CLUSTER" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY CUBE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY CUBE BUILD PROCESS" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY EDITION" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY EVALUATION CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY INDEX" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY INDEXTYPE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY LIBRARY" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY MATERIALIZED VIEW" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY MEASURE FOLDER" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY MINING MODEL" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY OPERATOR" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY OUTLINE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY ROLE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY RULE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY RULE SET" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY SQL PROFILE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY SQL TRANSLATION PROFILE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY TRIGGER" + usertype + ";");
            actionSql.Add(audittype + " ALTER ANY TYPE" + usertype + ";");
            actionSql.Add(audittype + " ALTER DATABASE" + usertype + ";");
            actionSql.Add(audittype + " ALTER DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " ALTER PROFILE" + usertype + ";");
            actionSql.Add(audittype + " ALTER PUBLIC DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " ALTER RESOURCE COST" + usertype + ";");
            actionSql.Add(audittype + " ALTER ROLLBACK SEGMENT" + usertype + ";");
            actionSql.Add(audittype + " ALTER SESSION" + usertype + ";");
            actionSql.Add(audittype + " ALTER SYSTEM" + usertype + ";");
            actionSql.Add(audittype + " ALTER TABLESPACE" + usertype + ";");
            actionSql.Add(audittype + " ALTER USER" + usertype + ";");
            actionSql.Add(audittype + " ANALYZE ANY DICTIONARY" + usertype + ";");
            actionSql.Add(audittype + " ANALYZE ANY" + usertype + ";");
            actionSql.Add(audittype + " AUDIT ANY" + usertype + ";");
            actionSql.Add(audittype + " AUDIT SYSTEM" + usertype + ";");
            actionSql.Add(audittype + " BACKUP ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " BECOME USER" + usertype + ";");
            actionSql.Add(audittype + " CHANGE NOTIFICATION" + usertype + ";");
            actionSql.Add(audittype + " COMMENT ANY MINING MODEL" + usertype + ";");
            actionSql.Add(audittype + " COMMENT ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY ASSEMBLY" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY CLUSTER" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY CREDENTIAL" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY CUBE BUILD PROCESS" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY CUBE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY DIRECTORY" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY EDITION" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY EVALUATION CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY INDEX" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY INDEXTYPE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY JOB" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY LIBRARY" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY MATERIALIZED VIEW" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY MEASURE FOLDER" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY MINING MODEL" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY OPERATOR" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY OUTLINE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY RULE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY RULE SET" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY SQL PROFILE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY SQL TRANSLATION PROFILE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY TRIGGER" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY TYPE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ANY VIEW" + usertype + ";");
            actionSql.Add(audittype + " CREATE ASSEMBLY" + usertype + ";");
            actionSql.Add(audittype + " CREATE CLUSTER" + usertype + ";");
            actionSql.Add(audittype + " CREATE CREDENTIAL" + usertype + ";");
            actionSql.Add(audittype + " CREATE CUBE" + usertype + ";");
            actionSql.Add(audittype + " CREATE CUBE BUILD PROCESS" + usertype + ";");
            actionSql.Add(audittype + " CREATE CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " CREATE DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " CREATE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " CREATE EVALUATION CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " CREATE EXTERNAL JOB" + usertype + ";");
            actionSql.Add(audittype + " CREATE INDEXTYPE" + usertype + ";");
            actionSql.Add(audittype + " CREATE JOB" + usertype + ";");
            actionSql.Add(audittype + " CREATE LIBRARY" + usertype + ";");
            actionSql.Add(audittype + " CREATE MATERIALIZED VIEW" + usertype + ";");
            actionSql.Add(audittype + " CREATE MEASURE FOLDER" + usertype + ";");
            actionSql.Add(audittype + " CREATE MINING MODEL" + usertype + ";");
            actionSql.Add(audittype + " CREATE OPERATOR" + usertype + ";");
            actionSql.Add(audittype + " CREATE PLUGGABLE DATABASE" + usertype + ";");
            actionSql.Add(audittype + " CREATE PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " CREATE PROFILE" + usertype + ";");
            actionSql.Add(audittype + " CREATE PUBLIC DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " CREATE PUBLIC SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " CREATE ROLE" + usertype + ";");
            actionSql.Add(audittype + " CREATE ROLLBACK SEGMENT" + usertype + ";");
            actionSql.Add(audittype + " CREATE RULE" + usertype + ";");
            actionSql.Add(audittype + " CREATE RULE SET" + usertype + ";");
            actionSql.Add(audittype + " CREATE SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " CREATE SQL TRANSLATION PROFILE" + usertype + ";");
            actionSql.Add(audittype + " CREATE SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " CREATE TABLE" + usertype + ";");
            actionSql.Add(audittype + " CREATE TABLESPACE" + usertype + ";");
            actionSql.Add(audittype + " CREATE TRIGGER" + usertype + ";");
            actionSql.Add(audittype + " CREATE TYPE" + usertype + ";");
            actionSql.Add(audittype + " CREATE USER" + usertype + ";");
            actionSql.Add(audittype + " CREATE VIEW" + usertype + ";");
            actionSql.Add(audittype + " DEBUG ANY PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " DEBUG CONNECT SESSION" + usertype + ";");
            actionSql.Add(audittype + " DEQUEUE ANY QUEUE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY CLUSTER" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY CUBE BUILD PROCESS" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY CUBE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY DIRECTORY" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY EDITION" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY EVALUATION CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY INDEX" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY INDEXTYPE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY LIBRARY" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY MATERIALIZED VIEW" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY MEASURE FOLDER" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY MINING MODEL" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY OPERATOR" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY OUTLINE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY PROCEDURE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY ROLE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY RULE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY RULE SET" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY SQL PROFILE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY SQL TRANSLATION PROFILE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY TRIGGER" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY TYPE" + usertype + ";");
            actionSql.Add(audittype + " DROP ANY VIEW" + usertype + ";");
            actionSql.Add(audittype + " DROP PROFILE" + usertype + ";");
            actionSql.Add(audittype + " DROP PUBLIC DATABASE LINK" + usertype + ";");
            actionSql.Add(audittype + " DROP PUBLIC SYNONYM" + usertype + ";");
            actionSql.Add(audittype + " DROP ROLLBACK SEGMENT" + usertype + ";");
            actionSql.Add(audittype + " DROP TABLESPACE" + usertype + ";");
            actionSql.Add(audittype + " DROP USER" + usertype + ";");
            actionSql.Add(audittype + " EM EXPRESS CONNECT" + usertype + ";");
            actionSql.Add(audittype + " ENQUEUE ANY QUEUE" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY ASSEMBLY" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY CLASS" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY EVALUATION CONTEXT" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY INDEXTYPE" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY LIBRARY" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY OPERATOR" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY PROGRAM" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY RULE" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY RULE SET" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ANY TYPE" + usertype + ";");
            actionSql.Add(audittype + " EXECUTE ASSEMBLY" + usertype + ";");
            actionSql.Add(audittype + " EXEMPT ACCESS POLICY" + usertype + ";");
            actionSql.Add(audittype + " EXEMPT DDL REDACTION POLICY" + usertype + ";");
            actionSql.Add(audittype + " EXEMPT DML REDACTION POLICY" + usertype + ";");
            actionSql.Add(audittype + " EXEMPT IDENTITY POLICY" + usertype + ";");
            actionSql.Add(audittype + " EXEMPT REDACTION POLICY" + usertype + ";");
            actionSql.Add(audittype + " EXPORT FULL DATABASE" + usertype + ";");
            actionSql.Add(audittype + " FLASHBACK ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " FLASHBACK ARCHIVE ADMINISTER" + usertype + ";");
            actionSql.Add(audittype + " FORCE ANY TRANSACTION" + usertype + ";");
            actionSql.Add(audittype + " FORCE TRANSACTION" + usertype + ";");
            actionSql.Add(audittype + " GLOBAL QUERY REWRITE" + usertype + ";");
            actionSql.Add(audittype + " GRANT ANY OBJECT PRIVILEGE" + usertype + ";");
            actionSql.Add(audittype + " GRANT ANY PRIVILEGE" + usertype + ";");
            actionSql.Add(audittype + " GRANT ANY ROLE" + usertype + ";");
            actionSql.Add(audittype + " INDEX" + usertype + ";");
            actionSql.Add(audittype + " IMPORT FULL DATABASE" + usertype + ";");
            actionSql.Add(audittype + " KEEP DATE TIME" + usertype + ";");
            actionSql.Add(audittype + " KEEP SYSGUID" + usertype + ";");
            actionSql.Add(audittype + " LOGMINING" + usertype + ";");
            actionSql.Add(audittype + " MANAGE ANY FILE GROUP" + usertype + ";");
            actionSql.Add(audittype + " MANAGE ANY QUEUE" + usertype + ";");
            actionSql.Add(audittype + " MANAGE FILE GROUP" + usertype + ";");
            actionSql.Add(audittype + " MANAGE SCHEDULER" + usertype + ";");
            actionSql.Add(audittype + " MANAGE TABLESPACE" + usertype + ";");
            actionSql.Add(audittype + " MERGE ANY VIEW" + usertype + ";");
            actionSql.Add(audittype + " ON COMMIT REFRESH" + usertype + ";");
            actionSql.Add(audittype + " PURGE DBA_RECYCLEBIN" + usertype + ";");
            actionSql.Add(audittype + " QUERY REWRITE" + usertype + ";");
            actionSql.Add(audittype + " READ ANY FILE GROUP" + usertype + ";");
            actionSql.Add(audittype + " REDEFINE ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " RESTRICTED SESSION" + usertype + ";");
            actionSql.Add(audittype + " RESUMABLE" + usertype + ";");
            actionSql.Add(audittype + " SET CONTAINER" + usertype + ";");
            actionSql.Add(audittype + " TRANSLATE ANY SQL" + usertype + ";");
            actionSql.Add(audittype + " UNDER ANY TABLE" + usertype + ";");
            actionSql.Add(audittype + " UNDER ANY TYPE" + usertype + ";");
            actionSql.Add(audittype + " UNDER ANY VIEW" + usertype + ";");
            actionSql.Add(audittype + " UNLIMITED TABLESPACE" + usertype + ";");
            actionSql.Add(audittype + " USE ANY SQL TRANSLATION PROFILE" + usertype + ";");

            // Strictly greater than 1, so minorVer 2 adds these 19 entries and minorVer 1 does
            // not. Example: new Queries12c(v, 2).CreateKengenKansa("AUDIT", "") ends with "AUDIT
            // USE ANY JOB RESOURCE ;" as item 227. With minorVer 1 the list stops at item 208,
            // "AUDIT USE ANY SQL TRANSLATION PROFILE;".
            if (MinorVer > 1)
            {
                // Unlike the entries above, these place a space between the privilege name and
                // usertype. With usertype " BY X" this gives "ALTER ANY ANALYTIC VIEW  BY X;" with
                // two spaces, and with an empty usertype the text ends in " ;". SQL treats either
                // form of extra whitespace as a single separator.
                actionSql.Add(audittype + " ALTER ANY ANALYTIC VIEW " + usertype + ";");
                actionSql.Add(audittype + " ALTER ANY ATTRIBUTE DIMENSION " + usertype + ";");
                actionSql.Add(audittype + " ALTER ANY HIERARCHY " + usertype + ";");
                actionSql.Add(audittype + " ALTER LOCKDOWN PROFILE " + usertype + ";");
                actionSql.Add(audittype + " CREATE ANALYTIC VIEW " + usertype + ";");
                actionSql.Add(audittype + " CREATE ANY ANALYTIC VIEW " + usertype + ";");
                actionSql.Add(audittype + " CREATE ANY ATTRIBUTE DIMENSION " + usertype + ";");
                actionSql.Add(audittype + " CREATE ANY HIERARCHY " + usertype + ";");
                actionSql.Add(audittype + " CREATE ATTRIBUTE DIMENSION " + usertype + ";");
                actionSql.Add(audittype + " CREATE HIERARCHY " + usertype + ";");
                actionSql.Add(audittype + " CREATE LOCKDOWN PROFILE " + usertype + ";");
                actionSql.Add(audittype + " DEBUG CONNECT ANY " + usertype + ";");
                actionSql.Add(audittype + " DROP ANY ANALYTIC VIEW " + usertype + ";");
                actionSql.Add(audittype + " DROP ANY ATTRIBUTE DIMENSION " + usertype + ";");
                actionSql.Add(audittype + " DROP ANY HIERARCHY " + usertype + ";");
                actionSql.Add(audittype + " DROP LOCKDOWN PROFILE " + usertype + ";");
                actionSql.Add(audittype + " INHERIT ANY REMOTE PRIVILEGES " + usertype + ";");
                actionSql.Add(audittype + " READ ANY TABLE " + usertype + ";");
                actionSql.Add(audittype + " USE ANY JOB RESOURCE " + usertype + ";");
            }

            // Returns the fixed entries followed by any version-gated ones, in insertion order.
            return actionSql;
        }

        /// <summary>
        /// Returns six statements. The first two apply audittype to DBA and RESOURCE. The last four
        /// always begin with NOAUDIT, whatever audittype is.
        /// </summary>
        public override List<string> CreateKengenKansaRole(string audittype, string usertype)
        {
            List<string> actionSql = new List<string>();

            // audittype leads here as it does everywhere else, so "AUDIT" with usertype " BY X"
            // gives "AUDIT DBA BY X;".
            actionSql.Add(audittype + " DBA" + usertype + ";");
            actionSql.Add(audittype + " RESOURCE" + usertype + ";");

            // These four lines ignore audittype and always emit NOAUDIT for SELECT, INSERT, UPDATE
            // and DELETE ANY TABLE with the caller's usertype. When audittype is "AUDIT", the
            // returned list therefore enables auditing on two entries and then disables it on
            // these four, and the order of the list is the order written here.
            actionSql.Add("NOAUDIT SELECT ANY TABLE" + usertype + ";");
            actionSql.Add("NOAUDIT INSERT ANY TABLE" + usertype + ";");
            actionSql.Add("NOAUDIT UPDATE ANY TABLE" + usertype + ";");
            actionSql.Add("NOAUDIT DELETE ANY TABLE" + usertype + ";");

            // Always six entries: two built with audittype followed by four built with NOAUDIT.
            return actionSql;
        }

        /// <summary>
        /// Returns eight SELECT ANY privilege statements, kept apart from CreateKengenKansa so a
        /// caller can include or leave out the SELECT group on its own. The pattern and argument
        /// handling are the same as in the other builders, and MinorVer has no effect.
        /// </summary>
        public override List<string> createKengenKansa_Select(string audittype, string usertype)
        {
            List<string> actionSql = new List<string>();

            actionSql.Add(audittype + " SELECT ANY CUBE" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY CUBE BUILD PROCESS" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY DICTIONARY" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY MEASURE FOLDER" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY MINING MODEL" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY SEQUENCE" + usertype + ";");
            actionSql.Add(audittype + " SELECT ANY TRANSACTION" + usertype + ";");

            return actionSql;
        }

        /// <summary>
        /// Returns the two INSERT ANY statements for cube dimensions and measure folders, using the
        /// shared pattern. The order is fixed: cube dimension first, then measure folder.
        /// </summary>
        public override List<string> createKengenKansa_Insert(string audittype, string usertype)
        {
            List<string> actionSql = new List<string>();

            actionSql.Add(audittype + " INSERT ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " INSERT ANY MEASURE FOLDER" + usertype + ";");

            return actionSql;
        }

        /// <summary>
        /// Returns the two DELETE ANY statements, matching the INSERT group object for object. The
        /// same audittype and usertype are applied to both.
        /// </summary>
        public override List<string> createKengenKansa_Delete(string audittype, string usertype)
        {
            List<string> actionSql = new List<string>();

            actionSql.Add(audittype + " DELETE ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " DELETE ANY MEASURE FOLDER" + usertype + ";");

            return actionSql;
        }

        /// <summary>
        /// Returns three UPDATE ANY statements: cube build process, cube dimension and cube. This
        /// is one more than the INSERT and DELETE groups, because the cube build process entry has
        /// no INSERT or DELETE counterpart.
        /// </summary>
        public override List<string> createKengenKansa_Update(string audittype, string usertype)
        {
            List<string> actionSql = new List<string>();

            actionSql.Add(audittype + " UPDATE ANY CUBE BUILD PROCESS" + usertype + ";");
            actionSql.Add(audittype + " UPDATE ANY CUBE DIMENSION" + usertype + ";");
            actionSql.Add(audittype + " UPDATE ANY CUBE" + usertype + ";");

            // Three entries in the order added, as a new list on each call.
            return actionSql;
        }
    }
}
