/*
 * One database connection kind as DbSupprt drives it: connect, run SQL for a table, a reader or no
 * result, end a transaction, and disconnect. OdpConnect is the ODP.NET kind.
 */
using System.Data;
using System.Data.Common;

namespace ALog.Domain.Common.Data.Oracle
{
    public abstract class IConnect
    {
        public abstract void _connect(string dsn, string databaseName, string userId, string password, int timeoutSeconds, bool isEnableOleDbConnectionPool);

        public abstract DbDataReader _executeSqlReader(string sql, int timeoutSeconds);

        public abstract DataTable _executeSql(string sql, int timeoutSeconds);

        public abstract void _executeSqlNon(string sql, int timeoutSeconds);

        public abstract void disconnect();

        public abstract void beginTransaction();

        public abstract void commitTransaction();

        public abstract void rollbackTransaction();

        public abstract void finalize();
    }
}
