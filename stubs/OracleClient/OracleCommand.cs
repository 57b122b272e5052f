// Stands in for the Oracle client (System.Data.OracleClient): the command, its parameters and their
// collection. Each execution binds the parameters to a System.Data.SQLite command and runs it there.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SQLite;

namespace System.Data.OracleClient
{
    public sealed class OracleCommand : IDbCommand
    {
        internal readonly SQLiteCommand Inner = new SQLiteCommand();
        private OracleConnection connection;
        private OracleTransaction transaction;
        private readonly OracleParameterCollection parameters = new OracleParameterCollection();

        public OracleCommand()
        {
        }

        public OracleCommand(string commandText, OracleConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        public OracleParameterCollection Parameters { get { return parameters; } }
        IDataParameterCollection IDbCommand.Parameters { get { return parameters; } }

        public OracleConnection Connection
        {
            get { return connection; }
            set { connection = value; Inner.Connection = value == null ? null : value.Inner; }
        }

        IDbConnection IDbCommand.Connection { get { return Connection; } set { Connection = (OracleConnection)value; } }

        public OracleTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; Inner.Transaction = value == null ? null : value.Inner; }
        }

        IDbTransaction IDbCommand.Transaction { get { return Transaction; } set { Transaction = (OracleTransaction)value; } }

        // 把参数交给SQLite命令
        internal SQLiteCommand Bind()
        {
            Inner.Parameters.Clear();
            foreach (OracleParameter parameter in parameters)
            {
                // Only name, value and an explicitly set DbType reach the SQLite command;
                // Direction, Size, Precision and Scale are dropped, so output parameters keep
                // their old values, unlike the Oracle client, which fills them after execution.
                SQLiteParameter sqliteParameter = new SQLiteParameter(parameter.ParameterName, parameter.Value);
                if (parameter.DbTypeSet)
                    sqliteParameter.DbType = parameter.DbType;
                Inner.Parameters.Add(sqliteParameter);
            }
            return Inner;
        }

        public int ExecuteNonQuery()
        {
            try { return Bind().ExecuteNonQuery(); }
            catch (SQLiteException e) { throw new OracleException(e); }
        }

        public object ExecuteScalar()
        {
            try { return Bind().ExecuteScalar(); }
            catch (SQLiteException e) { throw new OracleException(e); }
        }

        public OracleDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        IDataReader IDbCommand.ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }
        IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public OracleDataReader ExecuteReader(CommandBehavior behavior)
        {
            try { return new OracleDataReader(Bind().ExecuteReader(behavior)); }
            catch (SQLiteException e) { throw new OracleException(e); }
        }

        public void Prepare() { Bind().Prepare(); }
        public void Cancel() { Inner.Cancel(); }
        public IDbDataParameter CreateParameter() { return new OracleParameter(); }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class OracleParameter : IDbDataParameter
    {
        private DbType dbType = DbType.AnsiString;

        public OracleParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OracleParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        internal bool DbTypeSet { get; private set; }
        public DbType DbType { get { return dbType; } set { dbType = value; DbTypeSet = true; } }
        public string ParameterName { get; set; }
        public object Value { get; set; }
        public int Size { get; set; }
        public string SourceColumn { get; set; }
        public ParameterDirection Direction { get; set; }
        public DataRowVersion SourceVersion { get; set; }
        /// <summary>
        /// Always true and read-only here; the Oracle client's OracleParameter lets it be set and
        /// defaults it to false.
        /// </summary>
        public bool IsNullable { get { return true; } }
        public byte Precision { get; set; }
        public byte Scale { get; set; }
    }

    public sealed class OracleParameterCollection : Collection<OracleParameter>, IDataParameterCollection
    {
        public OracleParameter Add(string parameterName, object value)
        {
            OracleParameter parameter = new OracleParameter(parameterName, value);
            Add(parameter);
            return parameter;
        }

        public OracleParameter this[string parameterName]
        {
            // An unknown name gives index -1, so Collection<T> throws ArgumentOutOfRangeException,
            // as RemoveAt(string) also does, where the Oracle client throws
            // IndexOutOfRangeException.
            get { return this[IndexOf(parameterName)]; }
            set { this[IndexOf(parameterName)] = value; }
        }

        object IDataParameterCollection.this[string parameterName]
        {
            get { return this[parameterName]; }
            set { this[parameterName] = (OracleParameter)value; }
        }

        public int IndexOf(string parameterName)
        {
            for (int i = 0; i < Count; i++)
                if (string.Compare(this[i].ParameterName, parameterName, StringComparison.OrdinalIgnoreCase) == 0)
                    return i;
            return -1;
        }

        public bool Contains(string parameterName) { return IndexOf(parameterName) >= 0; }
        public void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }
    }
}
