// Stands in for the Oracle client (System.Data.OracleClient): the data reader, reading the rows of a
// System.Data.SQLite data reader.
using System;
using System.Data;
using System.Data.SQLite;

namespace System.Data.OracleClient
{
    /// <summary>
    /// The real OracleDataReader derives from DbDataReader. This stub only implements IDataReader,
    /// so HasRows, enumeration and the Oracle-typed getters such as GetOracleString are not there.
    /// Every member here passes straight on to the SQLite reader.
    /// </summary>
    public sealed class OracleDataReader : IDataReader
    {
        private readonly SQLiteDataReader inner;

        internal OracleDataReader(SQLiteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[int i] { get { return inner[i]; } }
        public object this[string name] { get { return inner[name]; } }
        public int Depth { get { return inner.Depth; } }
        public bool IsClosed { get { return inner.IsClosed; } }
        public int RecordsAffected { get { return inner.RecordsAffected; } }
        public int FieldCount { get { return inner.FieldCount; } }

        public bool Read() { return inner.Read(); }
        public bool NextResult() { return inner.NextResult(); }
        public void Close() { inner.Close(); }
        public void Dispose() { inner.Dispose(); }
        public DataTable GetSchemaTable() { return inner.GetSchemaTable(); }
        public bool GetBoolean(int i) { return inner.GetBoolean(i); }
        public byte GetByte(int i) { return inner.GetByte(i); }
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { return inner.GetBytes(i, fieldOffset, buffer, bufferoffset, length); }
        public char GetChar(int i) { return inner.GetChar(i); }
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { return inner.GetChars(i, fieldoffset, buffer, bufferoffset, length); }
        public IDataReader GetData(int i) { return inner.GetData(i); }
        public string GetDataTypeName(int i) { return inner.GetDataTypeName(i); }
        public DateTime GetDateTime(int i) { return inner.GetDateTime(i); }
        public decimal GetDecimal(int i) { return inner.GetDecimal(i); }
        public double GetDouble(int i) { return inner.GetDouble(i); }
        public Type GetFieldType(int i) { return inner.GetFieldType(i); }
        public float GetFloat(int i) { return inner.GetFloat(i); }
        public Guid GetGuid(int i) { return inner.GetGuid(i); }
        public short GetInt16(int i) { return inner.GetInt16(i); }
        public int GetInt32(int i) { return inner.GetInt32(i); }
        public long GetInt64(int i) { return inner.GetInt64(i); }
        public string GetName(int i) { return inner.GetName(i); }
        public int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public string GetString(int i) { return inner.GetString(i); }
        public object GetValue(int i) { return inner.GetValue(i); }
        public int GetValues(object[] values) { return inner.GetValues(values); }
        public bool IsDBNull(int i) { return inner.IsDBNull(i); }
    }
}
