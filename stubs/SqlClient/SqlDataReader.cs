// Stand-in for the SQL Server client (System.Data.SqlClient): the reader passes each call on to
// the System.Data.SQLite reader it wraps.
using System.Collections;
using System.Data.Common;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Every member passes on to the wrapped SQLite reader, so types and conversions are SQLite's.
    /// The real SqlDataReader's SQL Server-typed getters, such as GetSqlString and GetSqlInt32, are
    /// not present.
    /// </summary>
    public class SqlDataReader : DbDataReader
    {
        private readonly DbDataReader FInner;

        internal SqlDataReader(DbDataReader inner)
        {
            FInner = inner;
        }

        public override object this[int ordinal] => FInner[ordinal];
        public override object this[string name] => FInner[name];
        public override int Depth => FInner.Depth;
        public override int FieldCount => FInner.FieldCount;
        public override bool HasRows => FInner.HasRows;
        public override bool IsClosed => FInner.IsClosed;
        public override int RecordsAffected => FInner.RecordsAffected;
        public override bool GetBoolean(int ordinal) => FInner.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => FInner.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => FInner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => FInner.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => FInner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => FInner.GetDataTypeName(ordinal);
        public override DateTime GetDateTime(int ordinal) => FInner.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => FInner.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => FInner.GetDouble(ordinal);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override Type GetFieldType(int ordinal) => FInner.GetFieldType(ordinal);
        public override float GetFloat(int ordinal) => FInner.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => FInner.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => FInner.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => FInner.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => FInner.GetInt64(ordinal);
        public override string GetName(int ordinal) => FInner.GetName(ordinal);
        public override int GetOrdinal(string name) => FInner.GetOrdinal(name);
        public override DataTable GetSchemaTable() => FInner.GetSchemaTable();
        public override string GetString(int ordinal) => FInner.GetString(ordinal);
        public override object GetValue(int ordinal) => FInner.GetValue(ordinal);
        public override int GetValues(object[] values) => FInner.GetValues(values);
        public override bool IsDBNull(int ordinal) => FInner.IsDBNull(ordinal);
        public override bool NextResult() => FInner.NextResult();
        public override bool Read() => FInner.Read();
        public override void Close() => FInner.Close();
    }
}
