// Stand-in for Oracle.ManagedDataAccess.Types.OracleClob: reads a CLOB column through
// System.Data.OracleClient's OracleLob.
using System;
using Ora = System.Data.OracleClient;

namespace Oracle.ManagedDataAccess.Types
{
    public sealed class OracleClob : IDisposable
    {
        private readonly Ora.OracleLob _lob;

        internal OracleClob(Ora.OracleLob lob)
        {
            this._lob = lob;
        }

        public bool IsNull => this._lob.IsNull;

        /// <summary>The whole CLOB as text.</summary>
        public string Value => (string)this._lob.Value;

        public void Dispose() => this._lob.Dispose();
    }
}
