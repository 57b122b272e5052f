// Stands in for the Oracle client (System.Data.OracleClient): the connection, its transaction and
// its info message event, handed on to System.Data.SQLite on the database file the connection string names.
using System;
using System.Data;
using System.Data.SQLite;

namespace System.Data.OracleClient
{
    public delegate void OracleInfoMessageEventHandler(object sender, OracleInfoMessageEventArgs e);

    public sealed class OracleInfoMessageEventArgs : EventArgs
    {
        public int Code { get; internal set; }
        public string Message { get; internal set; }
        public string Source { get; internal set; }
    }

    /// <summary>
    /// Unlike the real OracleConnection, which derives from DbConnection, this stub only implements
    /// IDbConnection, and it never raises InfoMessage, which the real class raises for warnings and
    /// messages sent by the server.
    /// </summary>
    public sealed class OracleConnection : IDbConnection
    {
        internal readonly SQLiteConnection Inner;

        public event OracleInfoMessageEventHandler InfoMessage;

        public OracleConnection(string connectionString)
        {
            Inner = new SQLiteConnection(connectionString);
        }

        public string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
        public int ConnectionTimeout { get { return Inner.ConnectionTimeout; } }
        public string Database { get { return Inner.Database; } }
        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }
        public void Close() { Inner.Close(); }
        public void Dispose() { Inner.Dispose(); }
        public void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }

        public OracleTransaction BeginTransaction() { return new OracleTransaction(this, Inner.BeginTransaction()); }
        IDbTransaction IDbConnection.BeginTransaction() { return BeginTransaction(); }
        IDbTransaction IDbConnection.BeginTransaction(IsolationLevel il) { return new OracleTransaction(this, Inner.BeginTransaction(il)); }
        IDbCommand IDbConnection.CreateCommand() { return new OracleCommand(null, this); }
    }

    public sealed class OracleTransaction : IDbTransaction
    {
        internal readonly SQLiteTransaction Inner;
        private readonly OracleConnection connection;

        internal OracleTransaction(OracleConnection connection, SQLiteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        public IDbConnection Connection { get { return connection; } }
        public IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public void Commit() { Inner.Commit(); }
        public void Rollback() { Inner.Rollback(); }
        public void Dispose() { Inner.Dispose(); }
    }
}
