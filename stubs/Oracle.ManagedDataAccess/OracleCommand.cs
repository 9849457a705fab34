// Stand-in for Oracle.ManagedDataAccess.Client.OracleCommand: hands on to a
// System.Data.OracleClient command. As with ODP.NET, a command runs inside the connection's
// open local transaction, if there is one.
using Ora = System.Data.OracleClient;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleCommand : System.IDisposable
    {
        private readonly OracleConnection _connection;
        internal readonly Ora.OracleCommand Inner;

        public OracleCommand(string commandText, OracleConnection connection)
        {
            this._connection = connection;
            this.Inner = new Ora.OracleCommand(commandText, connection?.Inner);
        }

        public int CommandTimeout
        {
            get => this.Inner.CommandTimeout;
            set => this.Inner.CommandTimeout = value;
        }

        public OracleDataReader ExecuteReader()
        {
            this.Enlist();
            return new OracleDataReader(this.Inner.ExecuteReader());
        }

        public int ExecuteNonQuery()
        {
            this.Enlist();
            return this.Inner.ExecuteNonQuery();
        }

        internal void Enlist()
        {
            this.Inner.Transaction = this._connection?.CurrentTransaction?.Inner;
        }

        public void Dispose() => this.Inner.Dispose();
    }
}
