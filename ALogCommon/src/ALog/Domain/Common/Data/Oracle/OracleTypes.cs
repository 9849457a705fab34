/*
 * Oracle privilege values (SYSOPER 0, SYSDBA 1) and connection types; the connection types are
 * numbered implicitly from NONE = 0 to ODP = 4.
 */
namespace ALog.Domain.Common.Data.Oracle {
    
    public enum Privilege : uint {
        SYSOPER = 0x0,
        SYSDBA = 0x1,
    }

    public enum DB_CONNECTION_TYPE : uint {
        NONE,
        ODBC,
        ODAC,
        OLEDB,
        ODP
    }

}
