/*
 * Builds the text of audit statements as lists of strings, one statement per entry. Each entry
 * joins a caller-given audittype prefix, a fixed statement or privilege keyword, a caller-given
 * usertype suffix and a closing semicolon. The class overrides methods of QueriesBass, so callers
 * holding a QueriesBass reference get these entries when the object is a Queries19c. No method
 * here keeps state, reads the version passed to the constructor or touches a database. Each call
 * allocates a new list, so the methods may be called in any order and the caller owns and may
 * change what it gets back.
 */
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Query
{
    /// <summary>
    /// Holds fixed keyword sets, one per override. The only state it passes on is the version array
    /// handed to the base constructor.
    /// </summary>
    public class Queries19c : QueriesBass
    {
        /// <summary>
        /// Passes version to the QueriesBass constructor unchanged. Nothing is checked or copied
        /// here, so an empty or null array reaches the base exactly as given.
        /// </summary>
        public Queries19c(string[] version) : base(version) { }

        /// <summary>
        /// Returns 36 statements, one per keyword, each built as audittype, a space, the keyword,
        /// usertype, then a semicolon. No space is inserted between keyword and usertype, so
        /// usertype must carry its own leading space or be empty. With audittype "AUDIT" and
        /// usertype "", the first entry is "AUDIT CLUSTER;"; with usertype " X" it is "AUDIT
        /// CLUSTER X;".
        /// </summary>
        public override List<string> CreateBunKansa3(string audittype, string usertype)
        {
            // A new list on every call, so changes one caller makes never show up in another
            // call's result. Entries appear in the order of the Add calls below.
            List<string> wklist = new List<string>();

            // C# string concatenation treats a null operand as an empty string, so a null
            // audittype gives " CLUSTER;" here rather than an exception. A null usertype gives the
            // same result as "".
            wklist.Add(audittype + " CLUSTER" + usertype + ";");
            wklist.Add(audittype + " CONTEXT" + usertype + ";");
            wklist.Add(audittype + " DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " DIMENSION" + usertype + ";");
            wklist.Add(audittype + " DIRECTORY" + usertype + ";");
            wklist.Add(audittype + " INDEX" + usertype + ";");
            wklist.Add(audittype + " MATERIALIZED VIEW" + usertype + ";");
            wklist.Add(audittype + " NOT EXISTS" + usertype + ";");
            wklist.Add(audittype + " PLUGGABLE DATABASE" + usertype + ";");
            wklist.Add(audittype + " PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " PROFILE" + usertype + ";");
            wklist.Add(audittype + " PUBLIC DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " PUBLIC SYNONYM" + usertype + ";");
            wklist.Add(audittype + " ROLE" + usertype + ";");
            wklist.Add(audittype + " ROLLBACK SEGMENT" + usertype + ";");
            wklist.Add(audittype + " SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " SYNONYM" + usertype + ";");
            wklist.Add(audittype + " SYSTEM AUDIT" + usertype + ";");
            wklist.Add(audittype + " SYSTEM GRANT" + usertype + ";");
            wklist.Add(audittype + " TABLE" + usertype + ";");
            wklist.Add(audittype + " TABLESPACE" + usertype + ";");
            wklist.Add(audittype + " TRIGGER" + usertype + ";");
            wklist.Add(audittype + " TYPE" + usertype + ";");
            wklist.Add(audittype + " USER" + usertype + ";");
            wklist.Add(audittype + " VIEW" + usertype + ";");
            // From this entry on, each keyword pairs an action with an object kind rather than
            // naming an object kind alone. These entries still go through the same prefix,
            // keyword, suffix and semicolon concatenation as those above.
            wklist.Add(audittype + " ALTER SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " ALTER TABLE" + usertype + ";");
            wklist.Add(audittype + " COMMENT TABLE" + usertype + ";");
            wklist.Add(audittype + " GRANT DIRECTORY" + usertype + ";");
            wklist.Add(audittype + " GRANT PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " GRANT SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " GRANT TABLE" + usertype + ";");
            wklist.Add(audittype + " GRANT TYPE" + usertype + ";");
            wklist.Add(audittype + " EXECUTE DIRECTORY" + usertype + ";");
            wklist.Add(audittype + " READ DIRECTORY" + usertype + ";");
            // Last of the 36 entries. Anything appended after this line becomes part of every list
            // this method returns.
            wklist.Add(audittype + " WRITE DIRECTORY" + usertype + ";");

            return wklist;

        }

        /// <summary>
        /// Returns a single string rather than a list for the SELECT SEQUENCE keyword. This entry
        /// is not in CreateBunKansa3, so a caller that wants it has to call this method separately.
        /// The format is the same: audittype "AUDIT" and usertype "" give "AUDIT SELECT SEQUENCE;".
        /// </summary>
        public override string createBunKansa_Select(string audittype, string usertype)
        {
            return audittype + " SELECT SEQUENCE" + usertype + ";";
        }


        /// <summary>
        /// Returns 230 privilege-keyword statements, one per Add call, in the same audittype,
        /// space, keyword, usertype and semicolon form as CreateBunKansa3. The entries run roughly
        /// grouped by leading verb (ADMINISTER, ALTER, CREATE, DROP, EXECUTE and so on), followed
        /// by a final block appended after that run. The SELECT, INSERT, DELETE and UPDATE
        /// privileges on cubes, cube dimensions, measure folders and similar objects are not here.
        /// They come from the separate createKengenKansa_ methods below, so a caller wanting the
        /// whole set has to combine those lists with this one.
        /// </summary>
        public override List<string> CreateKengenKansa(string audittype, string usertype)
        {
            // Built fresh per call, like the other lists in this class. A caller can therefore
            // filter or reorder it without affecting later calls.
            List<string> wklist = new List<string>();

            // With audittype "AUDIT" and usertype "", this entry is "AUDIT ADMINISTER ANY SQL
            // TUNING SET;". Every entry in this method differs only in the keyword between prefix
            // and suffix.
            wklist.Add(audittype + " ADMINISTER ANY SQL TUNING SET" + usertype + ";");
            wklist.Add(audittype + " ADMINISTER DATABASE TRIGGER" + usertype + ";");
            wklist.Add(audittype + " ADMINISTER KEY MANAGEMENT" + usertype + ";");
            wklist.Add(audittype + " ADMINISTER RESOURCE MANAGER" + usertype + ";");
            wklist.Add(audittype + " ADMINISTER SQL MANAGEMENT OBJECT" + usertype + ";");
            wklist.Add(audittype + " ADMINISTER SQL TUNING SET" + usertype + ";");
            wklist.Add(audittype + " ADVISOR" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY ASSEMBLY" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY CLUSTER" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY CUBE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY CUBE BUILD PROCESS" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY DIMENSION" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY EDITION" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY EVALUATION CONTEXT" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY INDEX" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY INDEXTYPE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY LIBRARY" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY MATERIALIZED VIEW" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY MEASURE FOLDER" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY MINING MODEL" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY OPERATOR" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY OUTLINE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY ROLE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY RULE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY RULE SET" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY SQL PROFILE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY SQL TRANSLATION PROFILE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY TRIGGER" + usertype + ";");
            wklist.Add(audittype + " ALTER ANY TYPE" + usertype + ";");
            wklist.Add(audittype + " ALTER DATABASE" + usertype + ";");
            wklist.Add(audittype + " ALTER DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " ALTER PROFILE" + usertype + ";");
            wklist.Add(audittype + " ALTER PUBLIC DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " ALTER RESOURCE COST" + usertype + ";");
            wklist.Add(audittype + " ALTER ROLLBACK SEGMENT" + usertype + ";");
            wklist.Add(audittype + " ALTER SESSION" + usertype + ";");
            wklist.Add(audittype + " ALTER SYSTEM" + usertype + ";");
            wklist.Add(audittype + " ALTER TABLESPACE" + usertype + ";");
            wklist.Add(audittype + " ALTER USER" + usertype + ";");
            // The longer ANALYZE ANY DICTIONARY keyword is added before the shorter ANALYZE ANY.
            // Position in the list follows the order of these calls, not any sorting.
            wklist.Add(audittype + " ANALYZE ANY DICTIONARY" + usertype + ";");
            wklist.Add(audittype + " ANALYZE ANY" + usertype + ";");
            wklist.Add(audittype + " AUDIT ANY" + usertype + ";");
            wklist.Add(audittype + " AUDIT SYSTEM" + usertype + ";");
            wklist.Add(audittype + " BACKUP ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " BECOME USER" + usertype + ";");
            wklist.Add(audittype + " CHANGE NOTIFICATION" + usertype + ";");
            wklist.Add(audittype + " COMMENT ANY MINING MODEL" + usertype + ";");
            wklist.Add(audittype + " COMMENT ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY ASSEMBLY" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY CLUSTER" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY CONTEXT" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY CREDENTIAL" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY CUBE BUILD PROCESS" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY CUBE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY DIMENSION" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY DIRECTORY" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY EDITION" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY EVALUATION CONTEXT" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY INDEX" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY INDEXTYPE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY JOB" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY LIBRARY" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY MATERIALIZED VIEW" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY MEASURE FOLDER" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY MINING MODEL" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY OPERATOR" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY OUTLINE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY RULE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY RULE SET" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY SQL PROFILE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY SQL TRANSLATION PROFILE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY SYNONYM" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY TRIGGER" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY TYPE" + usertype + ";");
            wklist.Add(audittype + " CREATE ANY VIEW" + usertype + ";");
            wklist.Add(audittype + " CREATE ASSEMBLY" + usertype + ";");
            wklist.Add(audittype + " CREATE CLUSTER" + usertype + ";");
            wklist.Add(audittype + " CREATE CREDENTIAL" + usertype + ";");
            wklist.Add(audittype + " CREATE CUBE" + usertype + ";");
            wklist.Add(audittype + " CREATE CUBE BUILD PROCESS" + usertype + ";");
            wklist.Add(audittype + " CREATE CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " CREATE DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " CREATE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " CREATE EVALUATION CONTEXT" + usertype + ";");
            wklist.Add(audittype + " CREATE EXTERNAL JOB" + usertype + ";");
            wklist.Add(audittype + " CREATE INDEXTYPE" + usertype + ";");
            wklist.Add(audittype + " CREATE JOB" + usertype + ";");
            wklist.Add(audittype + " CREATE LIBRARY" + usertype + ";");
            wklist.Add(audittype + " CREATE MATERIALIZED VIEW" + usertype + ";");
            wklist.Add(audittype + " CREATE MEASURE FOLDER" + usertype + ";");
            wklist.Add(audittype + " CREATE MINING MODEL" + usertype + ";");
            wklist.Add(audittype + " CREATE OPERATOR" + usertype + ";");
            wklist.Add(audittype + " CREATE PLUGGABLE DATABASE" + usertype + ";");
            wklist.Add(audittype + " CREATE PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " CREATE PROFILE" + usertype + ";");
            wklist.Add(audittype + " CREATE PUBLIC DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " CREATE PUBLIC SYNONYM" + usertype + ";");
            wklist.Add(audittype + " CREATE ROLE" + usertype + ";");
            wklist.Add(audittype + " CREATE ROLLBACK SEGMENT" + usertype + ";");
            wklist.Add(audittype + " CREATE RULE" + usertype + ";");
            wklist.Add(audittype + " CREATE RULE SET" + usertype + ";");
            wklist.Add(audittype + " CREATE SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " CREATE SQL TRANSLATION PROFILE" + usertype + ";");
            wklist.Add(audittype + " CREATE SYNONYM" + usertype + ";");
            wklist.Add(audittype + " CREATE TABLE" + usertype + ";");
            wklist.Add(audittype + " CREATE TABLESPACE" + usertype + ";");
            wklist.Add(audittype + " CREATE TRIGGER" + usertype + ";");
            wklist.Add(audittype + " CREATE TYPE" + usertype + ";");
            wklist.Add(audittype + " CREATE USER" + usertype + ";");
            wklist.Add(audittype + " CREATE VIEW" + usertype + ";");
            wklist.Add(audittype + " DEBUG ANY PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " DEBUG CONNECT SESSION" + usertype + ";");
            wklist.Add(audittype + " DEQUEUE ANY QUEUE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY CLUSTER" + usertype + ";");
            wklist.Add(audittype + " DROP ANY CONTEXT" + usertype + ";");
            wklist.Add(audittype + " DROP ANY CUBE BUILD PROCESS" + usertype + ";");
            wklist.Add(audittype + " DROP ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " DROP ANY CUBE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY DIMENSION" + usertype + ";");
            wklist.Add(audittype + " DROP ANY DIRECTORY" + usertype + ";");
            wklist.Add(audittype + " DROP ANY EDITION" + usertype + ";");
            wklist.Add(audittype + " DROP ANY EVALUATION CONTEXT" + usertype + ";");
            wklist.Add(audittype + " DROP ANY INDEX" + usertype + ";");
            wklist.Add(audittype + " DROP ANY INDEXTYPE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY LIBRARY" + usertype + ";");
            wklist.Add(audittype + " DROP ANY MATERIALIZED VIEW" + usertype + ";");
            wklist.Add(audittype + " DROP ANY MEASURE FOLDER" + usertype + ";");
            wklist.Add(audittype + " DROP ANY MINING MODEL" + usertype + ";");
            wklist.Add(audittype + " DROP ANY OPERATOR" + usertype + ";");
            wklist.Add(audittype + " DROP ANY OUTLINE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY PROCEDURE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY ROLE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY RULE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY RULE SET" + usertype + ";");
            wklist.Add(audittype + " DROP ANY SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY SQL PROFILE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY SQL TRANSLATION PROFILE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY SYNONYM" + usertype + ";");
            wklist.Add(audittype + " DROP ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY TRIGGER" + usertype + ";");
            wklist.Add(audittype + " DROP ANY TYPE" + usertype + ";");
            wklist.Add(audittype + " DROP ANY VIEW" + usertype + ";");
            wklist.Add(audittype + " DROP PROFILE" + usertype + ";");
            wklist.Add(audittype + " DROP PUBLIC DATABASE LINK" + usertype + ";");
            wklist.Add(audittype + " DROP PUBLIC SYNONYM" + usertype + ";");
            wklist.Add(audittype + " DROP ROLLBACK SEGMENT" + usertype + ";");
            wklist.Add(audittype + " DROP TABLESPACE" + usertype + ";");
            wklist.Add(audittype + " DROP USER" + usertype + ";");
            wklist.Add(audittype + " EM EXPRESS CONNECT" + usertype + ";");
            wklist.Add(audittype + " ENQUEUE ANY QUEUE" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY ASSEMBLY" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY CLASS" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY EVALUATION CONTEXT" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY INDEXTYPE" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY LIBRARY" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY OPERATOR" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY PROGRAM" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY RULE" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY RULE SET" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ANY TYPE" + usertype + ";");
            wklist.Add(audittype + " EXECUTE ASSEMBLY" + usertype + ";");
            wklist.Add(audittype + " EXEMPT ACCESS POLICY" + usertype + ";");
            wklist.Add(audittype + " EXEMPT DDL REDACTION POLICY" + usertype + ";");
            wklist.Add(audittype + " EXEMPT DML REDACTION POLICY" + usertype + ";");
            wklist.Add(audittype + " EXEMPT IDENTITY POLICY" + usertype + ";");
            wklist.Add(audittype + " EXEMPT REDACTION POLICY" + usertype + ";");
            wklist.Add(audittype + " EXPORT FULL DATABASE" + usertype + ";");
            wklist.Add(audittype + " FLASHBACK ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " FLASHBACK ARCHIVE ADMINISTER" + usertype + ";");
            wklist.Add(audittype + " FORCE ANY TRANSACTION" + usertype + ";");
            wklist.Add(audittype + " FORCE TRANSACTION" + usertype + ";");
            wklist.Add(audittype + " GLOBAL QUERY REWRITE" + usertype + ";");
            wklist.Add(audittype + " GRANT ANY OBJECT PRIVILEGE" + usertype + ";");
            wklist.Add(audittype + " GRANT ANY PRIVILEGE" + usertype + ";");
            wklist.Add(audittype + " GRANT ANY ROLE" + usertype + ";");
            // The same keyword also appears in CreateBunKansa3, so with equal arguments both
            // methods yield an identical string here. A caller merging the two lists gets this
            // statement twice unless it removes duplicates.
            wklist.Add(audittype + " INDEX" + usertype + ";");
            wklist.Add(audittype + " IMPORT FULL DATABASE" + usertype + ";");
            wklist.Add(audittype + " KEEP DATE TIME" + usertype + ";");
            wklist.Add(audittype + " KEEP SYSGUID" + usertype + ";");
            wklist.Add(audittype + " LOGMINING" + usertype + ";");
            wklist.Add(audittype + " MANAGE ANY FILE GROUP" + usertype + ";");
            wklist.Add(audittype + " MANAGE ANY QUEUE" + usertype + ";");
            wklist.Add(audittype + " MANAGE FILE GROUP" + usertype + ";");
            wklist.Add(audittype + " MANAGE SCHEDULER" + usertype + ";");
            wklist.Add(audittype + " MANAGE TABLESPACE" + usertype + ";");
            wklist.Add(audittype + " MERGE ANY VIEW" + usertype + ";");
            wklist.Add(audittype + " ON COMMIT REFRESH" + usertype + ";");
            wklist.Add(audittype + " PURGE DBA_RECYCLEBIN" + usertype + ";");
            wklist.Add(audittype + " QUERY REWRITE" + usertype + ";");
            wklist.Add(audittype + " READ ANY FILE GROUP" + usertype + ";");
            wklist.Add(audittype + " REDEFINE ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " RESTRICTED SESSION" + usertype + ";");
            wklist.Add(audittype + " RESUMABLE" + usertype + ";");
            wklist.Add(audittype + " SET CONTAINER" + usertype + ";");
            wklist.Add(audittype + " TRANSLATE ANY SQL" + usertype + ";");
            wklist.Add(audittype + " UNDER ANY TABLE" + usertype + ";");
            wklist.Add(audittype + " UNDER ANY TYPE" + usertype + ";");
            wklist.Add(audittype + " UNDER ANY VIEW" + usertype + ";");
            wklist.Add(audittype + " UNLIMITED TABLESPACE" + usertype + ";");
            wklist.Add(audittype + " USE ANY SQL TRANSLATION PROFILE" + usertype + ";");
            // From this entry to the end of the list, a space follows the keyword before usertype.
            // So usertype " X" gives a double space, as in "AUDIT ALTER ANY ANALYTIC VIEW  X;",
            // and usertype "" gives "AUDIT ALTER ANY ANALYTIC VIEW ;". Exact string comparison
            // against text built in the earlier format will therefore not match these entries.
            wklist.Add(audittype + " ALTER ANY ANALYTIC VIEW " + usertype + ";");
            wklist.Add(audittype + " ALTER ANY ATTRIBUTE DIMENSION " + usertype + ";");
            wklist.Add(audittype + " ALTER ANY HIERARCHY " + usertype + ";");
            wklist.Add(audittype + " ALTER LOCKDOWN PROFILE " + usertype + ";");
            wklist.Add(audittype + " CREATE ANALYTIC VIEW " + usertype + ";");
            wklist.Add(audittype + " CREATE ANY ANALYTIC VIEW " + usertype + ";");
            wklist.Add(audittype + " CREATE ANY ATTRIBUTE DIMENSION " + usertype + ";");
            wklist.Add(audittype + " CREATE ANY HIERARCHY " + usertype + ";");
            wklist.Add(audittype + " CREATE ATTRIBUTE DIMENSION " + usertype + ";");
            wklist.Add(audittype + " CREATE HIERARCHY " + usertype + ";");
            wklist.Add(audittype + " CREATE LOCKDOWN PROFILE " + usertype + ";");
            wklist.Add(audittype + " DEBUG CONNECT ANY " + usertype + ";");
            wklist.Add(audittype + " DROP ANY ANALYTIC VIEW " + usertype + ";");
            wklist.Add(audittype + " DROP ANY ATTRIBUTE DIMENSION " + usertype + ";");
            wklist.Add(audittype + " DROP ANY HIERARCHY " + usertype + ";");
            wklist.Add(audittype + " DROP LOCKDOWN PROFILE " + usertype + ";");
            wklist.Add(audittype + " INHERIT ANY REMOTE PRIVILEGES " + usertype + ";");
            wklist.Add(audittype + " READ ANY TABLE " + usertype + ";");
            wklist.Add(audittype + " USE ANY JOB RESOURCE " + usertype + ";");
            wklist.Add(audittype + " READ ANY ANALYTIC VIEW CACHE " + usertype + ";");
            wklist.Add(audittype + " TEXT DATASTORE ACCESS " + usertype + ";");
            // Last entry of the privilege list. Entries appended after this line also take
            // whatever spacing is written into their literal, so follow one of the two patterns
            // above deliberately.
            wklist.Add(audittype + " WRITE ANY ANALYTIC VIEW CACHE " + usertype + ";");
          

            return wklist;

        }


        /// <summary>
        /// Returns six statements. The first two use audittype and usertype like every other method
        /// here; the last four take only usertype.
        /// </summary>
        public override List<string> CreateKengenKansaRole(string audittype, string usertype)
        {
            List<string> wklist = new List<string>();

            // With audittype "AUDIT" and usertype "", these two give "AUDIT DBA;" and "AUDIT
            // RESOURCE;". With audittype "NOAUDIT" they give "NOAUDIT DBA;" and "NOAUDIT
            // RESOURCE;".
            wklist.Add(audittype + " DBA" + usertype + ";");
            wklist.Add(audittype + " RESOURCE" + usertype + ";");
            // These four entries always begin with NOAUDIT, whatever audittype is. With audittype
            // "AUDIT" and usertype "", the full list is "AUDIT DBA;", "AUDIT RESOURCE;", "NOAUDIT
            // SELECT ANY TABLE;", "NOAUDIT INSERT ANY TABLE;", "NOAUDIT UPDATE ANY TABLE;",
            // "NOAUDIT DELETE ANY TABLE;". Changing how audittype is applied elsewhere does not
            // reach these four lines.
            wklist.Add("NOAUDIT SELECT ANY TABLE" + usertype + ";");
            wklist.Add("NOAUDIT INSERT ANY TABLE" + usertype + ";");
            wklist.Add("NOAUDIT UPDATE ANY TABLE" + usertype + ";");
            wklist.Add("NOAUDIT DELETE ANY TABLE" + usertype + ";");

            return wklist;

        }


        /// <summary>
        /// Returns eight SELECT ANY privilege statements in the format shared with
        /// CreateKengenKansa. SELECT ANY TABLE is not among them; in this class it appears only in
        /// the fixed NOAUDIT entry of CreateKengenKansaRole.
        /// </summary>
        public override List<string> createKengenKansa_Select(string audittype, string usertype)
        {
            List<string> wklist = new List<string>();

            // With audittype "AUDIT" and usertype "", this entry is "AUDIT SELECT ANY CUBE;". The
            // entries that follow differ only in the object words after SELECT ANY.
            wklist.Add(audittype + " SELECT ANY CUBE" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY CUBE BUILD PROCESS" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY DICTIONARY" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY MEASURE FOLDER" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY MINING MODEL" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY SEQUENCE" + usertype + ";");
            wklist.Add(audittype + " SELECT ANY TRANSACTION" + usertype + ";");

            return wklist;

        }


        /// <summary>
        /// Returns two INSERT ANY statements, one for cube dimensions and one for measure folders,
        /// in the shared format. INSERT ANY TABLE is produced only by CreateKengenKansaRole, and
        /// there it is always a NOAUDIT statement.
        /// </summary>
        public override List<string> createKengenKansa_Insert(string audittype, string usertype)
        {
            List<string> wklist = new List<string>();

            // With audittype "AUDIT" and usertype "", the list is "AUDIT INSERT ANY CUBE
            // DIMENSION;" followed by "AUDIT INSERT ANY MEASURE FOLDER;".
            wklist.Add(audittype + " INSERT ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " INSERT ANY MEASURE FOLDER" + usertype + ";");

            return wklist;

        }

        /// <summary>
        /// Returns two DELETE ANY statements for the same two object kinds as the insert list.
        /// DELETE ANY TABLE is likewise left to the fixed NOAUDIT entry of CreateKengenKansaRole.
        /// </summary>
        public override List<string> createKengenKansa_Delete(string audittype, string usertype)
        {
            List<string> wklist = new List<string>();

            // With audittype "NOAUDIT" and usertype "", the first entry is "NOAUDIT DELETE ANY
            // CUBE DIMENSION;". The prefix is taken exactly as passed, so its letter case and
            // spacing appear unchanged in the output.
            wklist.Add(audittype + " DELETE ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " DELETE ANY MEASURE FOLDER" + usertype + ";");

            return wklist;

        }


        /// <summary>
        /// Returns three UPDATE ANY statements. Unlike the insert and delete lists, this one covers
        /// cube build processes and plain cubes as well as cube dimensions, and it has no measure
        /// folder entry.
        /// </summary>
        public override List<string> createKengenKansa_Update(string audittype, string usertype)
        {
            List<string> wklist = new List<string>();

            // With audittype "AUDIT" and usertype "", the list is "AUDIT UPDATE ANY CUBE BUILD
            // PROCESS;", "AUDIT UPDATE ANY CUBE DIMENSION;" and "AUDIT UPDATE ANY CUBE;", in that
            // order.
            wklist.Add(audittype + " UPDATE ANY CUBE BUILD PROCESS" + usertype + ";");
            wklist.Add(audittype + " UPDATE ANY CUBE DIMENSION" + usertype + ";");
            wklist.Add(audittype + " UPDATE ANY CUBE" + usertype + ";");

            return wklist;

        }

    }

}
