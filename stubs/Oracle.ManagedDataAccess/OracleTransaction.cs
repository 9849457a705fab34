// Stand-in for Oracle.ManagedDataAccess.Client.OracleTransaction: hands on to a
// System.Data.OracleClient transaction.
using Ora = System.Data.OracleClient;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// Unlike ODP.NET, where it derives from DbTransaction, this stub has no Dispose or Connection.
    /// </summary>
    public sealed class OracleTransaction
    {
        private readonly OracleConnection _connection;
        internal readonly Ora.OracleTransaction Inner;

        internal OracleTransaction(OracleConnection connection, Ora.OracleTransaction inner)
        {
            this._connection = connection;
            this.Inner = inner;
        }

        public void Commit()
        {
            this.Inner.Commit();
            this.End();
        }

        public void Rollback()
        {
            this.Inner.Rollback();
            this.End();
        }

        private void End()
        {
            if (this._connection.CurrentTransaction == this)
            {
                this._connection.CurrentTransaction = null;
            }
        }
    }
}
