// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnection (ODP.NET is not served for net48):
// hands the connection on to System.Data.OracleClient.
using System.Data;
using System.Data.Common;
using Ora = System.Data.OracleClient;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : System.IDisposable
    {
        /// <summary>ODP.NET key that System.Data.OracleClient does not know; taken out before hand-on.</summary>
        internal const string DbaPrivilegeKey = "DBA Privilege";

        internal readonly Ora.OracleConnection Inner;
        internal OracleTransaction CurrentTransaction;

        public OracleConnection(string connectionString)
        {
            // System.Data.OracleClient has no SYSDBA/SYSOPER logon and rejects the key, so the
            // connection is handed on without it (the server decides whether the user may log on).
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            builder.Remove(DbaPrivilegeKey);
            this.Inner = new Ora.OracleConnection(builder.ConnectionString);
        }

        public ConnectionState State => this.Inner.State;

        public void Open() => this.Inner.Open();

        public void Close() => this.Inner.Close();

        public OracleTransaction BeginTransaction()
        {
            this.CurrentTransaction = new OracleTransaction(this, this.Inner.BeginTransaction());
            return this.CurrentTransaction;
        }

        public void Dispose() => this.Inner.Dispose();
    }
}
