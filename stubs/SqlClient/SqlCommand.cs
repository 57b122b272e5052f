// Stand-in for the SQL Server client (System.Data.SqlClient): a command runs as a
// System.Data.SQLite command on the stand-in connection, with its parameters handed over.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
    public class SqlCommand : DbCommand
    {
        private readonly SqlParameterCollection FParameters = new SqlParameterCollection();

        public SqlCommand()
        {
            CommandType = CommandType.Text;
            CommandTimeout = 30;
            UpdatedRowSource = UpdateRowSource.Both;
        }

        public SqlCommand(string cmdText, SqlConnection connection) : this()
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlConnection Connection { get; set; }
        public new SqlTransaction Transaction { get; set; }
        public new SqlParameterCollection Parameters => FParameters;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlConnection)value; }
        protected override DbTransaction DbTransaction { get => Transaction; set => Transaction = (SqlTransaction)value; }
        protected override DbParameterCollection DbParameterCollection => FParameters;
        protected override DbParameter CreateDbParameter() => new SqlParameter();
        /// <summary>
        /// Cancel and Prepare do nothing in this stub. The real SqlCommand tries to cancel a
        /// running command, and Prepare readies the statement on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        public override int ExecuteNonQuery() => Run(command => command.ExecuteNonQuery());
        public override object ExecuteScalar() => Run(command => command.ExecuteScalar());
        public new SqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new SqlDataReader ExecuteReader(CommandBehavior behavior) => Run(command => new SqlDataReader(command.ExecuteReader(behavior)));
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => ExecuteReader(behavior);

        /// <summary>
        /// Unlike SqlClient, this does not throw when the connection has a pending transaction that
        /// was not assigned to the command. It also ignores each parameter's Direction, so output
        /// and return values are never written back into the parameters.
        /// </summary>
        private T Run<T>(Func<SQLiteCommand, T> action)
        {
            SQLiteCommand command = new SQLiteCommand(CommandText, Connection.Inner, Transaction?.Inner);
            command.CommandType = CommandType;
            command.CommandTimeout = CommandTimeout;
            foreach (SqlParameter parameter in FParameters)
            {
                SQLiteParameter item = new SQLiteParameter(parameter.ParameterName, parameter.Value);
                if (parameter.DbTypeSet) item.DbType = parameter.DbType;
                item.Size = parameter.Size;
                command.Parameters.Add(item);
            }
            try
            {
                return action(command);
            }
            catch (SQLiteException e)
            {
                throw new SqlException(e.Message, e);
            }
        }
    }

    public class SqlParameter : DbParameter
    {
        private DbType FDbType = DbType.String;
        internal bool DbTypeSet;

        public SqlParameter() { }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        /// <summary>
        /// Left unset, SQLite binds the value by its own type.
        /// </summary>
        public override DbType DbType { get => FDbType; set { FDbType = value; DbTypeSet = true; } }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { FDbType = DbType.String; DbTypeSet = false; }
    }

    public class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> FItems = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter value) { FItems.Add(value); return value; }
        public override int Add(object value) { FItems.Add((SqlParameter)value); return FItems.Count - 1; }
        public override void AddRange(Array values) { foreach (object value in values) Add(value); }
        public override void Clear() => FItems.Clear();
        public override bool Contains(object value) => FItems.Contains(value as SqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)FItems).CopyTo(array, index);
        public override int Count => FItems.Count;
        public override IEnumerator GetEnumerator() => FItems.GetEnumerator();
        public override int IndexOf(object value) => FItems.IndexOf(value as SqlParameter);
        public override int IndexOf(string parameterName) => FItems.FindIndex(item => item.ParameterName == parameterName);
        public override void Insert(int index, object value) => FItems.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => FItems.Remove((SqlParameter)value);
        public override void RemoveAt(int index) => FItems.RemoveAt(index);
        public override void RemoveAt(string parameterName) => RemoveAt(IndexOf(parameterName));
        public override object SyncRoot => ((ICollection)FItems).SyncRoot;
        protected override DbParameter GetParameter(int index) => FItems[index];
        /// <summary>
        /// A name that is not in the collection gives IndexOf -1, so the list throws
        /// ArgumentOutOfRangeException here. The real SqlParameterCollection throws
        /// IndexOutOfRangeException for an unknown name.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) => FItems[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => FItems[index] = (SqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => SetParameter(IndexOf(parameterName), value);
    }
}
