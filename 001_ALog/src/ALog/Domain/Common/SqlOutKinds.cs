/*
 * Bit flags of database operation kinds. For example, DBSelect | DBInsert is 0x03, and Undefined
 * (0) means no kind is set.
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
    }
}
