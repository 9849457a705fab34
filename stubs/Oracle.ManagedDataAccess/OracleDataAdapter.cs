// Stand-in for Oracle.ManagedDataAccess.Client.OracleDataAdapter: fills a DataTable through a
// System.Data.OracleClient data adapter.
using System.Data;
using Ora = System.Data.OracleClient;

namespace Oracle.ManagedDataAccess.Client
{
    /// <summary>
    /// ODP.NET's adapter is a DbDataAdapter; this stub only fills one DataTable.
    /// </summary>
    public sealed class OracleDataAdapter : System.IDisposable
    {
        private readonly OracleCommand _command;
        private readonly Ora.OracleDataAdapter _inner;

        public OracleDataAdapter(OracleCommand selectCommand)
        {
            this._command = selectCommand;
            this._inner = new Ora.OracleDataAdapter(selectCommand.Inner);
        }

        public int Fill(DataTable dataTable)
        {
            this._command.Enlist();
            return this._inner.Fill(dataTable);
        }

        public void Dispose() => this._inner.Dispose();
    }
}
