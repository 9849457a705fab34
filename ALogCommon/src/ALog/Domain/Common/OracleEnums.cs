/*
 * Holds the bracketed markers, field name and date formats used for Oracle trace data, along with
 * Oracle output-kind bits and a filter mode (permit, deny, all, or whole schemas).
 */
namespace ALog.Domain.Common {
    using System;
    public static class OracleConst {
        public const string EVT_IDENTIFIER = "[Evt]";
        public const string OUT_IDENTIFIER = "[Out]";
        public const string CUT_IDENTIFIER = "[Cut]";
        public const string AUT_IDENTIFIER = "[Aut]";
        public const string SES_IDENTIFIER = "[Ses]";

        public const string FLD_ORACLE_TRACE = "OracleTrace";

        public const string OracleDatetimeFormat = @"yyyy-MM-dd HH:mm:ss";
        public const string SesFilenameDatetimeFormat = @"yyyy-MM-dd";
        /// <summary>
        /// The backslash-escaped colons print literally whatever the culture's time separator is,
        /// and AuditDBDatetimeFormat adds six fractional-second digits.
        /// </summary>
        public const string SesDatetimeFormat = @"yyyy.MM.dd HH\:mm\:ss";
        public const string AuditDBDatetimeFormat = @"yyyy.MM.dd HH\:mm\:ss\.ffffff";
    }


    /// <summary>
    /// Each kind is a single bit. Values 0x01–0x80 match SqlOutKinds, and DBSysDba (0x100) exists
    /// only here.
    /// </summary>
    [Flags]
    public enum OracleOutKind : uint {
        Undefined = 0x0,
        DBSelect = 0x01,
        DBInsert = 0x02,
        DBUpdate = 0x04,
        DBDelete = 0x08,
        DBLogon = 0x10,
        DBLogoff = 0x20,
        DBAdmin = 0x40,
        DBRawSql = 0x80,
        DBSysDba = 0x100,
    }



    public enum OracleTraceFilterType {
        Permit = 0,
        Deny = 1,
        ALL = 2,
        SCHEMA = 3,
    }

}
