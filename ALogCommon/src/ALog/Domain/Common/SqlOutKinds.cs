/*
 * Bit flags of database operation kinds. For example, DBSelect | DBInsert is 0x03, and Undefined
 * (0) means no kind is set. All is every operation kind; SystemInfo, ErrorOutput and MessageOutput
 * are the SQL Server outputs besides the operations.
 */
namespace ALog.Domain.Common {

    using System;


    [Flags]
    public enum SqlOutKinds {
        Undefined = 0x0,
        DBSelect = 0x01,
        DBInsert = 0x02,
        DBUpdate = 0x04,
        DBDelete = 0x08,
        DBLogon = 0x10,
        DBLogoff = 0x20,
        DBAdmin = 0x40,
        DBRawSql = 0x80,
        All = DBSelect | DBInsert | DBUpdate | DBDelete | DBLogon | DBLogoff | DBAdmin | DBRawSql,
        SystemInfo = 0x100,
        ErrorOutput = 0x200,
        MessageOutput = 0x400,
    }
}
