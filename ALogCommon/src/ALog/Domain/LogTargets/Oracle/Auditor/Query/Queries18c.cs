/*
 * Builds fresh lists of SQL audit-option statements as plain strings; nothing here runs them or
 * touches a database. Each entry has the shape audittype + " " + option + usertype + ";". The
 * caller supplies the leading word and any trailing clause, and the same two arguments flow
 * unchanged into every string of a list. The methods override members of QueriesBass, keep no
 * fields and share no state, so they can be called in any order and any number of times. Entries
 * come out in the order of the Add calls.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Variant of QueriesBass whose option lists include entries marked in their own comments as
    /// coming from 12cR2 and from 18c. It declares no fields of its own.
    /// </summary>
    public class Queries18c : QueriesBass
    {
        /// <summary>
        /// The version array is handed unchanged to the base constructor. No method in this class
        /// reads it, so the lists below are the same whatever version is passed.
        /// </summary>
        public Queries18c(string[] version) : base(version)
        {
        }

        /// <summary>
        /// Builds 36 statements, one per option. usertype is appended straight after the option
        /// with no separator, so a non-empty value must start with its own space. audittype "AUDIT"
        /// and usertype " BY U1" give "AUDIT TABLE BY U1;", while "BY U1" would give "AUDIT TABLEBY
        /// U1;". An empty usertype gives "AUDIT TABLE;". C# concatenation treats a null argument as
        /// an empty string, so nothing throws here.
        /// </summary>
        public override List<string> CreateBunKansa3(string audittype, string usertype)
        {
            // A new list is created on each call, so a caller can change the result without
            // affecting later calls.
            List<string> list = new List<string>();

            // The first group names bare object kinds in alphabetical order. Each string differs
            // from its neighbours only in the option text.
            list.Add(audittype + " CLUSTER" + usertype + ";");
            list.Add(audittype + " CONTEXT" + usertype + ";");
            list.Add(audittype + " DATABASE LINK" + usertype + ";");
            list.Add(audittype + " DIMENSION" + usertype + ";");
            list.Add(audittype + " DIRECTORY" + usertype + ";");
            list.Add(audittype + " INDEX" + usertype + ";");
            list.Add(audittype + " MATERIALIZED VIEW" + usertype + ";");
            list.Add(audittype + " NOT EXISTS" + usertype + ";");
            list.Add(audittype + " PLUGGABLE DATABASE" + usertype + ";");
            list.Add(audittype + " PROCEDURE" + usertype + ";");
            list.Add(audittype + " PROFILE" + usertype + ";");
            list.Add(audittype + " PUBLIC DATABASE LINK" + usertype + ";");
            list.Add(audittype + " PUBLIC SYNONYM" + usertype + ";");
            list.Add(audittype + " ROLE" + usertype + ";");
            list.Add(audittype + " ROLLBACK SEGMENT" + usertype + ";");
            list.Add(audittype + " SEQUENCE" + usertype + ";");
            list.Add(audittype + " SYNONYM" + usertype + ";");
            list.Add(audittype + " SYSTEM AUDIT" + usertype + ";");
            list.Add(audittype + " SYSTEM GRANT" + usertype + ";");
            list.Add(audittype + " TABLE" + usertype + ";");
            list.Add(audittype + " TABLESPACE" + usertype + ";");
            list.Add(audittype + " TRIGGER" + usertype + ";");
            list.Add(audittype + " TYPE" + usertype + ";");
            list.Add(audittype + " USER" + usertype + ";");
            list.Add(audittype + " VIEW" + usertype + ";");
            // From here each option pairs a statement word with an object kind (ALTER, COMMENT,
            // GRANT, EXECUTE, READ, WRITE). They keep the same audittype + option + usertype form,
            // and these eleven close the list.
            list.Add(audittype + " ALTER SEQUENCE" + usertype + ";");
            list.Add(audittype + " ALTER TABLE" + usertype + ";");
            list.Add(audittype + " COMMENT TABLE" + usertype + ";");
            list.Add(audittype + " GRANT DIRECTORY" + usertype + ";");
            list.Add(audittype + " GRANT PROCEDURE" + usertype + ";");
            list.Add(audittype + " GRANT SEQUENCE" + usertype + ";");
            list.Add(audittype + " GRANT TABLE" + usertype + ";");
            list.Add(audittype + " GRANT TYPE" + usertype + ";");
            list.Add(audittype + " EXECUTE DIRECTORY" + usertype + ";");
            list.Add(audittype + " READ DIRECTORY" + usertype + ";");
            list.Add(audittype + " WRITE DIRECTORY" + usertype + ";");
            // Returned in insertion order; no entry depends on another.
            return list;
        }

        // 選択の監査
        public override string createBunKansa_Select(string audittype, string usertype)
        {
            // Unlike its neighbours, this returns a single string rather than a list. audittype
            // "AUDIT" with an empty usertype gives "AUDIT SELECT SEQUENCE;". The same no-separator
            // rule for usertype applies.
            string comm = audittype + " SELECT SEQUENCE" + usertype + ";";
            return comm;
        }

        // オブジェクト権限監査
        public override List<string> CreateKengenKansa(string audittype, string usertype)
        {
            // The new list ends up holding 229 privilege statements: 208 listed first, then 19
            // marked 12cR2, then 2 marked 18c. All of them go into one list with no condition, so
            // a caller that runs the whole result issues all 229. Nothing here filters options by
            // server version.
            List<string> list = new List<string>();

            // audittype "NOAUDIT" with an empty usertype gives "NOAUDIT ADMINISTER ANY SQL TUNING
            // SET;". The block is mostly alphabetical by option, but nothing in this class depends
            // on that order.
            list.Add(audittype + " ADMINISTER ANY SQL TUNING SET" + usertype + ";");
            list.Add(audittype + " ADMINISTER DATABASE TRIGGER" + usertype + ";");
            list.Add(audittype + " ADMINISTER KEY MANAGEMENT" + usertype + ";");
            list.Add(audittype + " ADMINISTER RESOURCE MANAGER" + usertype + ";");
            list.Add(audittype + " ADMINISTER SQL MANAGEMENT OBJECT" + usertype + ";");
            list.Add(audittype + " ADMINISTER SQL TUNING SET" + usertype + ";");
            list.Add(audittype + " ADVISOR" + usertype + ";");
            list.Add(audittype + " ALTER ANY ASSEMBLY" + usertype + ";");
            list.Add(audittype + " ALTER ANY CLUSTER" + usertype + ";");
            list.Add(audittype + " ALTER ANY CUBE" + usertype + ";");
            list.Add(audittype + " ALTER ANY CUBE BUILD PROCESS" + usertype + ";");
            list.Add(audittype + " ALTER ANY CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " ALTER ANY DIMENSION" + usertype + ";");
            list.Add(audittype + " ALTER ANY EDITION" + usertype + ";");
            list.Add(audittype + " ALTER ANY EVALUATION CONTEXT" + usertype + ";");
            list.Add(audittype + " ALTER ANY INDEX" + usertype + ";");
            list.Add(audittype + " ALTER ANY INDEXTYPE" + usertype + ";");
            list.Add(audittype + " ALTER ANY LIBRARY" + usertype + ";");
            list.Add(audittype + " ALTER ANY MATERIALIZED VIEW" + usertype + ";");
            list.Add(audittype + " ALTER ANY MEASURE FOLDER" + usertype + ";");
            list.Add(audittype + " ALTER ANY MINING MODEL" + usertype + ";");
            list.Add(audittype + " ALTER ANY OPERATOR" + usertype + ";");
            list.Add(audittype + " ALTER ANY OUTLINE" + usertype + ";");
            list.Add(audittype + " ALTER ANY PROCEDURE" + usertype + ";");
            list.Add(audittype + " ALTER ANY ROLE" + usertype + ";");
            list.Add(audittype + " ALTER ANY RULE" + usertype + ";");
            list.Add(audittype + " ALTER ANY RULE SET" + usertype + ";");
            list.Add(audittype + " ALTER ANY SEQUENCE" + usertype + ";");
            list.Add(audittype + " ALTER ANY SQL PROFILE" + usertype + ";");
            list.Add(audittype + " ALTER ANY SQL TRANSLATION PROFILE" + usertype + ";");
            list.Add(audittype + " ALTER ANY TABLE" + usertype + ";");
            list.Add(audittype + " ALTER ANY TRIGGER" + usertype + ";");
            list.Add(audittype + " ALTER ANY TYPE" + usertype + ";");
            list.Add(audittype + " ALTER DATABASE" + usertype + ";");
            list.Add(audittype + " ALTER DATABASE LINK" + usertype + ";");
            list.Add(audittype + " ALTER PROFILE" + usertype + ";");
            list.Add(audittype + " ALTER PUBLIC DATABASE LINK" + usertype + ";");
            list.Add(audittype + " ALTER RESOURCE COST" + usertype + ";");
            list.Add(audittype + " ALTER ROLLBACK SEGMENT" + usertype + ";");
            list.Add(audittype + " ALTER SESSION" + usertype + ";");
            list.Add(audittype + " ALTER SYSTEM" + usertype + ";");
            list.Add(audittype + " ALTER TABLESPACE" + usertype + ";");
            list.Add(audittype + " ALTER USER" + usertype + ";");
            list.Add(audittype + " ANALYZE ANY DICTIONARY" + usertype + ";");
            // ANALYZE ANY follows ANALYZE ANY DICTIONARY. They are distinct option strings, so
            // both statements are produced.
            list.Add(audittype + " ANALYZE ANY" + usertype + ";");
            list.Add(audittype + " AUDIT ANY" + usertype + ";");
            list.Add(audittype + " AUDIT SYSTEM" + usertype + ";");
            list.Add(audittype + " BACKUP ANY TABLE" + usertype + ";");
            list.Add(audittype + " BECOME USER" + usertype + ";");
            list.Add(audittype + " CHANGE NOTIFICATION" + usertype + ";");
            list.Add(audittype + " COMMENT ANY MINING MODEL" + usertype + ";");
            list.Add(audittype + " COMMENT ANY TABLE" + usertype + ";");
            list.Add(audittype + " CREATE ANY ASSEMBLY" + usertype + ";");
            list.Add(audittype + " CREATE ANY CLUSTER" + usertype + ";");
            list.Add(audittype + " CREATE ANY CONTEXT" + usertype + ";");
            list.Add(audittype + " CREATE ANY CREDENTIAL" + usertype + ";");
            list.Add(audittype + " CREATE ANY CUBE BUILD PROCESS" + usertype + ";");
            list.Add(audittype + " CREATE ANY CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " CREATE ANY CUBE" + usertype + ";");
            list.Add(audittype + " CREATE ANY DIMENSION" + usertype + ";");
            list.Add(audittype + " CREATE ANY DIRECTORY" + usertype + ";");
            list.Add(audittype + " CREATE ANY EDITION" + usertype + ";");
            list.Add(audittype + " CREATE ANY EVALUATION CONTEXT" + usertype + ";");
            list.Add(audittype + " CREATE ANY INDEX" + usertype + ";");
            list.Add(audittype + " CREATE ANY INDEXTYPE" + usertype + ";");
            list.Add(audittype + " CREATE ANY JOB" + usertype + ";");
            list.Add(audittype + " CREATE ANY LIBRARY" + usertype + ";");
            list.Add(audittype + " CREATE ANY MATERIALIZED VIEW" + usertype + ";");
            list.Add(audittype + " CREATE ANY MEASURE FOLDER" + usertype + ";");
            list.Add(audittype + " CREATE ANY MINING MODEL" + usertype + ";");
            list.Add(audittype + " CREATE ANY OPERATOR" + usertype + ";");
            list.Add(audittype + " CREATE ANY OUTLINE" + usertype + ";");
            list.Add(audittype + " CREATE ANY PROCEDURE" + usertype + ";");
            list.Add(audittype + " CREATE ANY RULE" + usertype + ";");
            list.Add(audittype + " CREATE ANY RULE SET" + usertype + ";");
            list.Add(audittype + " CREATE ANY SEQUENCE" + usertype + ";");
            list.Add(audittype + " CREATE ANY SQL PROFILE" + usertype + ";");
            list.Add(audittype + " CREATE ANY SQL TRANSLATION PROFILE" + usertype + ";");
            list.Add(audittype + " CREATE ANY SYNONYM" + usertype + ";");
            list.Add(audittype + " CREATE ANY TABLE" + usertype + ";");
            list.Add(audittype + " CREATE ANY TRIGGER" + usertype + ";");
            list.Add(audittype + " CREATE ANY TYPE" + usertype + ";");
            list.Add(audittype + " CREATE ANY VIEW" + usertype + ";");
            // The CREATE options without ANY come after the ANY ones, each as its own separate
            // string.
            list.Add(audittype + " CREATE ASSEMBLY" + usertype + ";");
            list.Add(audittype + " CREATE CLUSTER" + usertype + ";");
            list.Add(audittype + " CREATE CREDENTIAL" + usertype + ";");
            list.Add(audittype + " CREATE CUBE" + usertype + ";");
            list.Add(audittype + " CREATE CUBE BUILD PROCESS" + usertype + ";");
            list.Add(audittype + " CREATE CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " CREATE DATABASE LINK" + usertype + ";");
            list.Add(audittype + " CREATE DIMENSION" + usertype + ";");
            list.Add(audittype + " CREATE EVALUATION CONTEXT" + usertype + ";");
            list.Add(audittype + " CREATE EXTERNAL JOB" + usertype + ";");
            list.Add(audittype + " CREATE INDEXTYPE" + usertype + ";");
            list.Add(audittype + " CREATE JOB" + usertype + ";");
            list.Add(audittype + " CREATE LIBRARY" + usertype + ";");
            list.Add(audittype + " CREATE MATERIALIZED VIEW" + usertype + ";");
            list.Add(audittype + " CREATE MEASURE FOLDER" + usertype + ";");
            list.Add(audittype + " CREATE MINING MODEL" + usertype + ";");
            list.Add(audittype + " CREATE OPERATOR" + usertype + ";");
            list.Add(audittype + " CREATE PLUGGABLE DATABASE" + usertype + ";");
            list.Add(audittype + " CREATE PROCEDURE" + usertype + ";");
            list.Add(audittype + " CREATE PROFILE" + usertype + ";");
            list.Add(audittype + " CREATE PUBLIC DATABASE LINK" + usertype + ";");
            list.Add(audittype + " CREATE PUBLIC SYNONYM" + usertype + ";");
            list.Add(audittype + " CREATE ROLE" + usertype + ";");
            list.Add(audittype + " CREATE ROLLBACK SEGMENT" + usertype + ";");
            list.Add(audittype + " CREATE RULE" + usertype + ";");
            list.Add(audittype + " CREATE RULE SET" + usertype + ";");
            list.Add(audittype + " CREATE SEQUENCE" + usertype + ";");
            list.Add(audittype + " CREATE SQL TRANSLATION PROFILE" + usertype + ";");
            list.Add(audittype + " CREATE SYNONYM" + usertype + ";");
            list.Add(audittype + " CREATE TABLE" + usertype + ";");
            list.Add(audittype + " CREATE TABLESPACE" + usertype + ";");
            list.Add(audittype + " CREATE TRIGGER" + usertype + ";");
            list.Add(audittype + " CREATE TYPE" + usertype + ";");
            list.Add(audittype + " CREATE USER" + usertype + ";");
            list.Add(audittype + " CREATE VIEW" + usertype + ";");
            // The DEBUG, DEQUEUE and DROP groups follow. As with CREATE, the ANY forms come first,
            // and the few without ANY (DROP PROFILE onward) come after them.
            list.Add(audittype + " DEBUG ANY PROCEDURE" + usertype + ";");
            list.Add(audittype + " DEBUG CONNECT SESSION" + usertype + ";");
            list.Add(audittype + " DEQUEUE ANY QUEUE" + usertype + ";");
            list.Add(audittype + " DROP ANY CLUSTER" + usertype + ";");
            list.Add(audittype + " DROP ANY CONTEXT" + usertype + ";");
            list.Add(audittype + " DROP ANY CUBE BUILD PROCESS" + usertype + ";");
            list.Add(audittype + " DROP ANY CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " DROP ANY CUBE" + usertype + ";");
            list.Add(audittype + " DROP ANY DIMENSION" + usertype + ";");
            list.Add(audittype + " DROP ANY DIRECTORY" + usertype + ";");
            list.Add(audittype + " DROP ANY EDITION" + usertype + ";");
            list.Add(audittype + " DROP ANY EVALUATION CONTEXT" + usertype + ";");
            list.Add(audittype + " DROP ANY INDEX" + usertype + ";");
            list.Add(audittype + " DROP ANY INDEXTYPE" + usertype + ";");
            list.Add(audittype + " DROP ANY LIBRARY" + usertype + ";");
            list.Add(audittype + " DROP ANY MATERIALIZED VIEW" + usertype + ";");
            list.Add(audittype + " DROP ANY MEASURE FOLDER" + usertype + ";");
            list.Add(audittype + " DROP ANY MINING MODEL" + usertype + ";");
            list.Add(audittype + " DROP ANY OPERATOR" + usertype + ";");
            list.Add(audittype + " DROP ANY OUTLINE" + usertype + ";");
            list.Add(audittype + " DROP ANY PROCEDURE" + usertype + ";");
            list.Add(audittype + " DROP ANY ROLE" + usertype + ";");
            list.Add(audittype + " DROP ANY RULE" + usertype + ";");
            list.Add(audittype + " DROP ANY RULE SET" + usertype + ";");
            list.Add(audittype + " DROP ANY SEQUENCE" + usertype + ";");
            list.Add(audittype + " DROP ANY SQL PROFILE" + usertype + ";");
            list.Add(audittype + " DROP ANY SQL TRANSLATION PROFILE" + usertype + ";");
            list.Add(audittype + " DROP ANY SYNONYM" + usertype + ";");
            list.Add(audittype + " DROP ANY TABLE" + usertype + ";");
            list.Add(audittype + " DROP ANY TRIGGER" + usertype + ";");
            list.Add(audittype + " DROP ANY TYPE" + usertype + ";");
            list.Add(audittype + " DROP ANY VIEW" + usertype + ";");
            list.Add(audittype + " DROP PROFILE" + usertype + ";");
            list.Add(audittype + " DROP PUBLIC DATABASE LINK" + usertype + ";");
            list.Add(audittype + " DROP PUBLIC SYNONYM" + usertype + ";");
            list.Add(audittype + " DROP ROLLBACK SEGMENT" + usertype + ";");
            list.Add(audittype + " DROP TABLESPACE" + usertype + ";");
            list.Add(audittype + " DROP USER" + usertype + ";");
            // The remaining options run alphabetically from EM EXPRESS CONNECT to USE ANY SQL
            // TRANSLATION PROFILE, except that INDEX is placed ahead of IMPORT FULL DATABASE.
            list.Add(audittype + " EM EXPRESS CONNECT" + usertype + ";");
            list.Add(audittype + " ENQUEUE ANY QUEUE" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY ASSEMBLY" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY CLASS" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY EVALUATION CONTEXT" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY INDEXTYPE" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY LIBRARY" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY OPERATOR" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY PROGRAM" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY RULE" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY RULE SET" + usertype + ";");
            list.Add(audittype + " EXECUTE ANY TYPE" + usertype + ";");
            list.Add(audittype + " EXECUTE ASSEMBLY" + usertype + ";");
            list.Add(audittype + " EXEMPT ACCESS POLICY" + usertype + ";");
            list.Add(audittype + " EXEMPT DDL REDACTION POLICY" + usertype + ";");
            list.Add(audittype + " EXEMPT DML REDACTION POLICY" + usertype + ";");
            list.Add(audittype + " EXEMPT IDENTITY POLICY" + usertype + ";");
            list.Add(audittype + " EXEMPT REDACTION POLICY" + usertype + ";");
            list.Add(audittype + " EXPORT FULL DATABASE" + usertype + ";");
            list.Add(audittype + " FLASHBACK ANY TABLE" + usertype + ";");
            list.Add(audittype + " FLASHBACK ARCHIVE ADMINISTER" + usertype + ";");
            list.Add(audittype + " FORCE ANY TRANSACTION" + usertype + ";");
            list.Add(audittype + " FORCE TRANSACTION" + usertype + ";");
            list.Add(audittype + " GLOBAL QUERY REWRITE" + usertype + ";");
            list.Add(audittype + " GRANT ANY OBJECT PRIVILEGE" + usertype + ";");
            list.Add(audittype + " GRANT ANY PRIVILEGE" + usertype + ";");
            list.Add(audittype + " GRANT ANY ROLE" + usertype + ";");
            // INDEX is the same option text as an entry in CreateBunKansa3. A caller that runs
            // both lists with the same arguments therefore issues an identical statement twice.
            list.Add(audittype + " INDEX" + usertype + ";");
            list.Add(audittype + " IMPORT FULL DATABASE" + usertype + ";");
            list.Add(audittype + " KEEP DATE TIME" + usertype + ";");
            list.Add(audittype + " KEEP SYSGUID" + usertype + ";");
            list.Add(audittype + " LOGMINING" + usertype + ";");
            list.Add(audittype + " MANAGE ANY FILE GROUP" + usertype + ";");
            list.Add(audittype + " MANAGE ANY QUEUE" + usertype + ";");
            list.Add(audittype + " MANAGE FILE GROUP" + usertype + ";");
            list.Add(audittype + " MANAGE SCHEDULER" + usertype + ";");
            list.Add(audittype + " MANAGE TABLESPACE" + usertype + ";");
            list.Add(audittype + " MERGE ANY VIEW" + usertype + ";");
            list.Add(audittype + " ON COMMIT REFRESH" + usertype + ";");
            list.Add(audittype + " PURGE DBA_RECYCLEBIN" + usertype + ";");
            list.Add(audittype + " QUERY REWRITE" + usertype + ";");
            list.Add(audittype + " READ ANY FILE GROUP" + usertype + ";");
            list.Add(audittype + " REDEFINE ANY TABLE" + usertype + ";");
            list.Add(audittype + " RESTRICTED SESSION" + usertype + ";");
            list.Add(audittype + " RESUMABLE" + usertype + ";");
            list.Add(audittype + " SET CONTAINER" + usertype + ";");
            list.Add(audittype + " TRANSLATE ANY SQL" + usertype + ";");
            list.Add(audittype + " UNDER ANY TABLE" + usertype + ";");
            list.Add(audittype + " UNDER ANY TYPE" + usertype + ";");
            list.Add(audittype + " UNDER ANY VIEW" + usertype + ";");
            list.Add(audittype + " UNLIMITED TABLESPACE" + usertype + ";");
            // This is the last entry of the 208-entry block. The entries after it put a trailing
            // space inside the option literal.
            list.Add(audittype + " USE ANY SQL TRANSLATION PROFILE" + usertype + ";");

            // From here each option literal ends with a space before usertype is appended, unlike
            // the entries above. With usertype " BY U1" this gives "AUDIT ALTER ANY ANALYTIC VIEW
            // BY U1;" with two spaces. With an empty usertype it gives "AUDIT ALTER ANY ANALYTIC
            // VIEW ;". These are the 19 entries marked 12cR2.
            list.Add(audittype + " ALTER ANY ANALYTIC VIEW " + usertype + ";");  //12cR2から
            list.Add(audittype + " ALTER ANY ATTRIBUTE DIMENSION " + usertype + ";");  //12cR2から
            list.Add(audittype + " ALTER ANY HIERARCHY " + usertype + ";");  //12cR2から
            list.Add(audittype + " ALTER LOCKDOWN PROFILE " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE ANALYTIC VIEW " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE ANY ANALYTIC VIEW " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE ANY ATTRIBUTE DIMENSION " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE ANY HIERARCHY " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE ATTRIBUTE DIMENSION " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE HIERARCHY " + usertype + ";");  //12cR2から
            list.Add(audittype + " CREATE LOCKDOWN PROFILE " + usertype + ";");  //12cR2から
            list.Add(audittype + " DEBUG CONNECT ANY " + usertype + ";");  //12cR2から
            list.Add(audittype + " DROP ANY ANALYTIC VIEW " + usertype + ";");  //12cR2から
            list.Add(audittype + " DROP ANY ATTRIBUTE DIMENSION " + usertype + ";");  //12cR2から
            list.Add(audittype + " DROP ANY HIERARCHY " + usertype + ";");  //12cR2から
            list.Add(audittype + " DROP LOCKDOWN PROFILE " + usertype + ";");  //12cR2から
            list.Add(audittype + " INHERIT ANY REMOTE PRIVILEGES " + usertype + ";");  //12cR2から
            list.Add(audittype + " READ ANY TABLE " + usertype + ";");  //12cR2から
            list.Add(audittype + " USE ANY JOB RESOURCE " + usertype + ";");  //12cR2から

            // The final two entries, marked 18c, use the same trailing-space literal form.
            list.Add(audittype + " READ ANY ANALYTIC VIEW CACHE " + usertype + ";");  //18cから
            list.Add(audittype + " TEXT DATASTORE ACCESS " + usertype + ";");  //18cから

            // Returns one list of all 229 strings, so the 12cR2 and 18c entries are always
            // included for this class.
            return list;
        }

        /// <summary>
        /// Mixes two kinds of entry. The first two use the caller's audittype, while the last four
        /// always begin with the fixed word NOAUDIT, whatever audittype is. With audittype "AUDIT"
        /// and usertype " BY U1" the list is "AUDIT DBA BY U1;", "AUDIT RESOURCE BY U1;", then
        /// "NOAUDIT SELECT ANY TABLE BY U1;", followed by the same for INSERT, UPDATE and DELETE.
        /// </summary>
        public override List<string> CreateKengenKansaRole(string audittype, string usertype)
        {
            // A fresh list; it ends up with six entries.
            List<string> list = new List<string>();
            // DBA and RESOURCE are role names used as the option, built exactly like the privilege
            // entries.
            list.Add(audittype + " DBA" + usertype + ";");
            list.Add(audittype + " RESOURCE" + usertype + ";");
            // audittype is ignored from here on, so these four strings depend only on usertype.
            // The same no-separator rule for usertype still applies.
            list.Add("NOAUDIT SELECT ANY TABLE" + usertype + ";");
            list.Add("NOAUDIT INSERT ANY TABLE" + usertype + ";");
            list.Add("NOAUDIT UPDATE ANY TABLE" + usertype + ";");
            list.Add("NOAUDIT DELETE ANY TABLE" + usertype + ";");
            // Role entries come first, then the four fixed NOAUDIT ones.
            return list;
        }

        // オブジェクト権限監査（SELECT）
        public override List<string> createKengenKansa_Select(string audittype, string usertype)
        {
            // Holds eight SELECT ANY options other than tables, in alphabetical order. SELECT ANY
            // TABLE is not in this list; it appears only as the fixed NOAUDIT entry of
            // CreateKengenKansaRole.
            List<string> list = new List<string>();

            // With audittype "AUDIT" and an empty usertype, this entry is "AUDIT SELECT ANY
            // CUBE;".
            list.Add(audittype + " SELECT ANY CUBE" + usertype + ";");
            list.Add(audittype + " SELECT ANY CUBE BUILD PROCESS" + usertype + ";");
            list.Add(audittype + " SELECT ANY CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " SELECT ANY DICTIONARY" + usertype + ";");
            list.Add(audittype + " SELECT ANY MEASURE FOLDER" + usertype + ";");
            list.Add(audittype + " SELECT ANY MINING MODEL" + usertype + ";");
            list.Add(audittype + " SELECT ANY SEQUENCE" + usertype + ";");
            list.Add(audittype + " SELECT ANY TRANSACTION" + usertype + ";");

            // Returns a fresh list of eight, one per Add call.
            return list;
        }

        // オブジェクト権限監査（INSERT）
        public override List<string> createKengenKansa_Insert(string audittype, string usertype)
        {
            // Holds only the INSERT ANY options for cube dimensions and measure folders. INSERT
            // ANY TABLE appears only as the fixed NOAUDIT entry in CreateKengenKansaRole.
            List<string> list = new List<string>();

            list.Add(audittype + " INSERT ANY CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " INSERT ANY MEASURE FOLDER" + usertype + ";");

            // Returns a two-entry list; nothing else is added.
            return list;
        }

        // オブジェクト権限監査（DELETE）
        public override List<string> createKengenKansa_Delete(string audittype, string usertype)
        {
            // Matches the INSERT list but with DELETE: two options. DELETE ANY TABLE appears only
            // in CreateKengenKansaRole, where it always starts with NOAUDIT.
            List<string> list = new List<string>();

            list.Add(audittype + " DELETE ANY CUBE DIMENSION" + usertype + ";");
            list.Add(audittype + " DELETE ANY MEASURE FOLDER" + usertype + ";");

            return list;
        }

        // オブジェクト権限監査（UPDATE）
        public override List<string> createKengenKansa_Update(string audittype, string usertype)
        {
            // Holds three UPDATE ANY options. Unlike the INSERT and DELETE lists, this one also
            // covers cube build processes and cubes. UPDATE ANY TABLE again appears only in
            // CreateKengenKansaRole.
            List<string> list = new List<string>();

            list.Add(audittype + " UPDATE ANY CUBE BUILD PROCESS" + usertype + ";");
            list.Add(audittype + " UPDATE ANY CUBE DIMENSION" + usertype + ";");
            // UPDATE ANY CUBE comes after the longer CUBE names here, so this list is not kept
            // alphabetical; nothing in this class depends on the order.
            list.Add(audittype + " UPDATE ANY CUBE" + usertype + ";");

            // Returns a fresh three-entry list on each call.
            return list;
        }
    }
}
