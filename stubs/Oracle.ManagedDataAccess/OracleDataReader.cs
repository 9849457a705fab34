// Stand-in for Oracle.ManagedDataAccess.Client.OracleDataReader: a DbDataReader over a
// System.Data.OracleClient reader, with ODP.NET's GetOracleClob.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Types;
using Ora = System.Data.OracleClient;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleDataReader : DbDataReader
    {
        private readonly Ora.OracleDataReader _inner;

        internal OracleDataReader(Ora.OracleDataReader inner)
        {
            this._inner = inner;
        }

        /// <summary>
        /// ODP.NET's OracleClob is a Stream with Read, Write and Length. The OracleClob returned
        /// here only wraps the System.Data.OracleClient lob and offers just IsNull, Value and
        /// Dispose.
        /// </summary>
        public OracleClob GetOracleClob(int i) => new OracleClob(this._inner.GetOracleLob(i));

        public override object this[int ordinal] => this._inner[ordinal];
        public override object this[string name] => this._inner[name];
        public override int Depth => this._inner.Depth;
        public override int FieldCount => this._inner.FieldCount;
        public override bool HasRows => this._inner.HasRows;
        public override bool IsClosed => this._inner.IsClosed;
        public override int RecordsAffected => this._inner.RecordsAffected;
        public override bool GetBoolean(int ordinal) => this._inner.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => this._inner.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => this._inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => this._inner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => this._inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => this._inner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => this._inner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => this._inner.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => this._inner.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => ((IEnumerable)this._inner).GetEnumerator();
        public override Type GetFieldType(int ordinal) => this._inner.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => this._inner.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => this._inner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => this._inner.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => this._inner.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => this._inner.GetInt64(ordinal);
        public override string GetName(int ordinal) => this._inner.GetName(ordinal);
        public override int GetOrdinal(string name) => this._inner.GetOrdinal(name);
        public override DataTable GetSchemaTable() => this._inner.GetSchemaTable();
        public override string GetString(int ordinal) => this._inner.GetString(ordinal);
        public override object GetValue(int ordinal) => this._inner.GetValue(ordinal);
        public override int GetValues(object[] values) => this._inner.GetValues(values);
        public override bool IsDBNull(int ordinal) => this._inner.IsDBNull(ordinal);
        public override bool NextResult() => this._inner.NextResult();
        public override bool Read() => this._inner.Read();
        public override void Close() => this._inner.Close();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
