// Stand-in for the SQL Server client (System.Data.SqlClient): no SQL Server can be had here, so
// the connection, its transactions and errors hand the work on to System.Data.SQLite; the
// connection string names the SQLite database file ("Data Source=OBTARIX.db").
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
    public class SqlConnection : DbConnection
    {
        internal readonly SQLiteConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new SQLiteConnection(connectionString);
        }

        public override string ConnectionString { get => Inner.ConnectionString; set => Inner.ConnectionString = value; }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        public new SqlTransaction BeginTransaction() => new SqlTransaction(this, Inner.BeginTransaction());
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => BeginTransaction();
        protected override DbCommand CreateDbCommand() => new SqlCommand(null, this);

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class SqlTransaction : DbTransaction
    {
        internal readonly SQLiteTransaction Inner;
        private readonly SqlConnection FConnection;

        internal SqlTransaction(SqlConnection connection, SQLiteTransaction inner)
        {
            FConnection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => FConnection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// What SQLite reports as an error is thrown as this exception, as the SQL Server client does.
    /// </summary>
    public class SqlException : DbException
    {
        internal SqlException(string message, Exception inner) : base(message, inner) { }
    }
}
