// Stands in for the Oracle client (System.Data.OracleClient): the error a failing statement throws,
// carrying the System.Data.SQLite error it was raised from.
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.OracleClient
{
    public sealed class OracleException : DbException
    {
        internal OracleException(SQLiteException inner) : base(inner.Message, inner)
        {
        }
    }
}
