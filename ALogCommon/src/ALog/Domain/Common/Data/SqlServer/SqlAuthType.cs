/*
 * SQL Server authentication modes: Windows (1), SqlServer (2), or Undefined (0).
 */
namespace ALog.Domain.Common.Data.SqlServer {

    public enum SqlAuthType {
        Undefined = 0x00,
        Windows = 0x1,
        SqlServer = 0x2,
    }
}
