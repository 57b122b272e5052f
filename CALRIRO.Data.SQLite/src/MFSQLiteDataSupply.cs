/*
 * Gives SQLite-backed data access through one shared connection, with parameter and command
 * factories, execution helpers and DataTable update routines. The command helpers go through
 * GetCommand, which binds each new command to the connection from GetConnection, so those callers
 * share one connection object and its open or closed state. ExecuteSQL and ExecuteScalar run
 * inside a caller's transaction or else begin, commit or roll back their own, then close the
 * connection depending on autoClose. UpdateTable writes a DataTable's pending changes one row at a
 * time with SQL built by MFCommandBuilder, then accepts the changes. ConnectionString must be set
 * before the first connection is created, because that connection is built once and reused.
 */
using System;
using CALRIRO.Data.SupplyInterface;
using System.Data;
using System.Data.SQLite;
using CALRIRO.Core;

namespace CALRIRO.Data.SQLite
{
    public class MFSQLiteDataSupply : IDataSupply
    {
        public MFSQLiteDataSupply()
        {
            this.DefaultConnectionTimeOut = 30;
            this.DefaultCommandTimeOut = 30;
            this.DefaultAutoClose = true;
            ParameterKey = "@";
            OriginalKey = "Original_";
        }

        #region IDataSupply 成员
        /// <summary>
        /// Shared connection, null until GetConnection creates it or the Connection setter assigns
        /// one; the setter replaces it without closing the previous one.
        /// </summary>
        protected IDbConnection FIDbConnection = null;
        protected MFDataBaseInfo dataBaseInfo = null;
        /// <summary>
        /// Built on the first call; later calls return the same instance.
        /// </summary>
        public MFDataBaseInfo GetDataBaseInfo()
        {
            if (dataBaseInfo == null)
            {
                dataBaseInfo = new MFDataBaseInfo();
                dataBaseInfo.DataBaseType = SupplyInterface.MFDataBaseType.SQLite;
                dataBaseInfo.DataBaseTypeName = "SQLite";
                dataBaseInfo.DataBaseVersion = "2008";
            }
            return dataBaseInfo;
        }

        public event MFDBInfoMessageEventHandler InfoMessage;

        public int DefaultCommandTimeOut { get; set; }

        public int DefaultConnectionTimeOut { get; set; }

        public bool DefaultAutoClose { get; set; }

        public string ConnectionString { get; set; }

        /// <summary>
        /// Reads the connection through the Connection property, so the first call also creates it;
        /// Open is called only when the state is not Open.
        /// </summary>
        public void CheckedOpen()
        {
            if (Connection.State != ConnectionState.Open)
                Connection.Open();
        }

        /// <summary>
        /// Only an Open connection is closed; any other state is left as it is.
        /// </summary>
        public void Close()
        {
            if (Connection.State == ConnectionState.Open)
                Connection.Close();
        }

        /// <summary>
        /// The getter never opens the connection; it only creates it on first access.
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                return GetConnection(false);
            }
            set
            {
                this.FIDbConnection = value;
            }
        }

        /// <summary>
        /// The new connection is not stored in FIDbConnection, so the caller owns it and must close
        /// it.
        /// </summary>
        public IDbConnection GetNewConnection(string connectionString, bool open)
        {
            IDbConnection result = new SQLiteConnection(connectionString);

            if ((open) && (result.State != ConnectionState.Open))
                result.Open();
            return result;
        }

        /// <summary>
        /// The connection is built from ConnectionString as it is at first use; changing
        /// ConnectionString later does not affect the existing connection.
        /// </summary>
        public IDbConnection GetConnection(bool open)
        {
            if (this.FIDbConnection == null)
                this.FIDbConnection = new SQLiteConnection(this.ConnectionString);

            if (open)
                this.CheckedOpen();
            return this.FIDbConnection;
        }

        /// <summary>
        /// 取参数
        /// </summary>
        public IDataParameter GetParameter()
        {
            SQLiteParameter result = new SQLiteParameter();
            return result;
        }

        public IDataParameter GetParameter(string parameterName, DbType dbType)
        {
            SQLiteParameter result = new SQLiteParameter();
            result.ParameterName = parameterName;
            result.DbType = dbType;
            return result;
        }
        public IDataParameter GetParameter(string parameterName, DbType dbType, int size)
        {
            SQLiteParameter result = new SQLiteParameter();
            result.ParameterName = parameterName;
            result.DbType = dbType;
            result.Size = size;
            return result;
        }
        /// <summary>
        /// SourceColumn lets a data adapter map this parameter to a DataTable column.
        /// </summary>
        public IDataParameter GetParameter(string parameterName, DbType dbType, int size, string sourceColumn)
        {
            SQLiteParameter result = new SQLiteParameter();
            result.ParameterName = parameterName;
            result.DbType = dbType;
            result.Size = size;
            result.SourceColumn = sourceColumn;
            return result;
        }



        /// <summary>
        /// 取命令
        /// </summary>
        public IDbCommand GetCommand(string sql, bool open, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // CommandType is set to Text here; the execution helpers overwrite it with their own
            // commandType argument.
            SQLiteCommand result = new SQLiteCommand();
            result.CommandText = sql;
            result.CommandType = System.Data.CommandType.Text;
            result.CommandTimeout = commandTimeOut;
            // With open true, the shared connection is opened before the command is returned.
            result.Connection = (SQLiteConnection)GetConnection(open);
            if (dataParameters != null)
            {
                // Each element is cast to SQLiteParameter, so other IDataParameter types raise
                // InvalidCastException; a null array adds no parameters.
                foreach (SQLiteParameter item in dataParameters)
                {
                    result.Parameters.Add(item);
                }
            }
            return result;
        }



        /// <summary>
        /// 执行Sql
        /// </summary>
        public int ExecuteSQL(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, IDbTransaction dbTransaction, bool autoClose)
        {
            // Passing true opens the shared connection, which BeginTransaction below requires.
            SQLiteCommand command = (SQLiteCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            SQLiteTransaction trans = null;
            // A supplied transaction is cast to SQLiteTransaction and should belong to the shared
            // connection the command runs on.
            if (dbTransaction != null)
            {
                trans = (SQLiteTransaction)dbTransaction;
            }
            else
            {
                trans = command.Connection.BeginTransaction();
            }
            int result = -1;
            try
            {
                command.CommandType = commandType;
                command.CommandTimeout = commandTimeOut;
                command.Transaction = trans;
                result = command.ExecuteNonQuery();
                // Only a transaction begun here is committed; a caller's transaction is left for
                // the caller to commit or roll back.
                if (dbTransaction == null)
                {
                    trans.Commit();
                }
            }
            catch (SQLiteException ex)
            {
                result = -1;
                // On a SQLite error, a transaction begun here is rolled back and the connection is
                // closed even when autoClose is false; the exception is then rethrown.
                if (dbTransaction == null)
                {
                    trans.Rollback();
                    command.Connection.Close();
                }
                throw ex;
            }
            finally
            {
                // With a caller's transaction the connection stays open, so that transaction
                // remains usable after this call.
                if ((dbTransaction == null) && (autoClose))
                    command.Connection.Close();
            }
            return result;
        }


        /// <summary>
        /// 取数量
        /// </summary>
        public object ExecuteScalar(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, IDbTransaction dbTransaction, bool autoClose)
        {
            // Uses the same transaction pattern as ExecuteSQL; the timeout was already applied
            // inside GetCommand.
            SQLiteCommand command = (SQLiteCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            SQLiteTransaction trans = null;
            if (dbTransaction != null)
            {
                trans = (SQLiteTransaction)dbTransaction;
            }
            else
            {
                trans = command.Connection.BeginTransaction();
            }
            object result = null;
            try
            {
                command.CommandType = commandType;
                command.Transaction = trans;
                result = command.ExecuteScalar();
                if (dbTransaction == null)
                {
                    trans.Commit();
                }
            }
            catch (SQLiteException ex)
            {
                result = null;
                if (dbTransaction == null)
                {
                    trans.Rollback();
                    // Unlike ExecuteSQL, the connection is closed on error only when autoClose is
                    // true.
                    if (autoClose)
                        command.Connection.Close();
                }
                throw ex;
            }
            finally
            {
                if ((dbTransaction == null) && (autoClose))
                    command.Connection.Close();
            }

            return result;
        }


        /// <summary>
        /// 取DataReader
        /// </summary>
        public IDataReader GetDataReader(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // The shared connection is opened and left open, and no transaction is used; the
            // caller must dispose the returned reader.
            SQLiteCommand command = (SQLiteCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            command.CommandType = commandType;

            SQLiteDataReader result = command.ExecuteReader();
            return result;
        }


        /// <summary>
        /// 取DataAdapter
        /// </summary>
        public IDbDataAdapter GetDataAdapter(IDbCommand command)
        {
            SQLiteDataAdapter result = new SQLiteDataAdapter();
            // A null command yields an adapter with no select command.
            if (command != null)
                result.SelectCommand = (SQLiteCommand)command;

            return result;
        }

        public IDbDataAdapter GetDataAdapter(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            SQLiteDataAdapter result = new SQLiteDataAdapter();
            // GetCommand opens the shared connection; the select command keeps the Text command
            // type set there.
            result.SelectCommand = (SQLiteCommand)GetCommand(sql, true, dataParameters, commandTimeOut);

            return result;
        }


        /// <summary>
        /// 取DataSet
        /// </summary>
        public DataSet GetDataSet(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, bool autoClose)
        {
            // The adapter runs its select command on the shared connection opened by GetCommand;
            // with autoClose the connection is closed after both success and failure.
            DataSet result = new DataSet();
            try
            {
                SQLiteDataAdapter sqlAdapter = (SQLiteDataAdapter)GetDataAdapter(sql, commandType, dataParameters, commandTimeOut);
                sqlAdapter.Fill(result);
            }
            catch (Exception E)
            {
                if (autoClose)
                    this.Connection.Close();
                throw E;
            }
            if (autoClose)
                this.Connection.Close();

            return result;

        }

        #region 更新数据

        private void CreateParameter(DataTable dataTable, SQLiteCommand SQLiteCommand, MFParamCreateType createType)
        {

        }


        private void UpdateExec(DataTable dataTable)
        {
            // Opens the shared connection that all three generated commands use.
            SQLiteConnection dbConnection = (SQLiteConnection)this.GetConnection(true);
            // A table without a primary key gets its first column as the key; for columns Id and
            // Name, Id drives the WHERE clauses. This changes the caller's table.
            if (dataTable.PrimaryKey.Length == 0)
            {
                dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[0] };
            }
            // The builder is given the same keys that are used below, so the placeholders in its
            // SQL match the parameter names added per row.
            MFCommandBuilder cmdBuilder = new MFCommandBuilder(dataTable);
            cmdBuilder.ParameterKey = ParameterKey;
            cmdBuilder.OriginalKey = OriginalKey;
            SQLiteCommand updateCommand = new SQLiteCommand(cmdBuilder.GetUpdateSQL(), dbConnection);
            this.CreateParameter(dataTable, updateCommand, MFParamCreateType.All);
            SQLiteCommand insertCommand = new SQLiteCommand(cmdBuilder.GetInsertSQL(), dbConnection);
            this.CreateParameter(dataTable, insertCommand, MFParamCreateType.Field);
            SQLiteCommand deleteCommand = new SQLiteCommand(cmdBuilder.GetDeleteSQL(), dbConnection);
            this.CreateParameter(dataTable, deleteCommand, MFParamCreateType.Where);
            foreach (DataRow dr in dataTable.Rows)
            {
                if ((dr.RowState == DataRowState.Unchanged) || (dr.RowState == DataRowState.Detached))
                    continue;
                // The three commands are reused for every row, so the previous row's parameters
                // are removed first.
                updateCommand.Parameters.Clear();
                insertCommand.Parameters.Clear();
                deleteCommand.Parameters.Clear();
                if ((dr.RowState == DataRowState.Modified) || (dr.RowState == DataRowState.Added))
                {
                    // For added and modified rows, each column's current value is bound as
                    // ParameterKey plus the column name on both the update and insert commands.
                    foreach (DataColumn dc in dataTable.Columns)
                    {
                        updateCommand.Parameters.AddWithValue(ParameterKey + dc.ColumnName, dr[dc]);
                        insertCommand.Parameters.AddWithValue(ParameterKey + dc.ColumnName, dr[dc]);
                    }
                }
                if ((dr.RowState == DataRowState.Modified) || (dr.RowState == DataRowState.Deleted))
                {
                    // Key columns are bound from the Original version: for a modified row this
                    // matches the row as stored before the edit, and for a deleted row the
                    // Original version is the one still readable.
                    foreach (DataColumn dc in dataTable.PrimaryKey)
                    {
                        if (dr.RowState == DataRowState.Modified)
                        {
                            updateCommand.Parameters.AddWithValue(ParameterKey + OriginalKey + dc.ColumnName, dr[dc, DataRowVersion.Original]);
                        }
                        if (dr.RowState == DataRowState.Deleted)
                        {
                            deleteCommand.Parameters.AddWithValue(ParameterKey + OriginalKey + dc.ColumnName, dr[dc, DataRowVersion.Original]);
                        }
                    }
                }
                // Each changed row runs just one statement, chosen by its state.
                if (dr.RowState == DataRowState.Added)
                    insertCommand.ExecuteNonQuery();
                if (dr.RowState == DataRowState.Modified)
                    updateCommand.ExecuteNonQuery();
                if (dr.RowState == DataRowState.Deleted)
                    deleteCommand.ExecuteNonQuery();
            }
            // Added and modified rows become Unchanged and deleted rows are removed; if a
            // statement throws earlier, this is not reached and the rows stay pending.
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// Lets only one UpdateTable or UpdateTableNew call on this instance run at a time.
        /// </summary>
        private object currentLock = new object();
        public DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            // The caller's table is renamed before its changes are written.
            ADataTable.TableName = TableName;
            try
            {
                lock (currentLock)
                {
                    UpdateExec(ADataTable);
                }
            }
            catch (Exception vError)
            {
                throw vError;
            }
            return ADataTable;
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        public DataTable UpdateTableNew(DataTable ADataTable, string TableName)
        {
            SQLiteConnection dbConnection = (SQLiteConnection)this.GetConnection(false);
            SQLiteDataAdapter updAdapter = new SQLiteDataAdapter();
            // The "1=2" filter returns no rows, but it gives SQLiteCommandBuilder the schema it
            // needs to generate commands. TableName is placed directly into the SQL text.
            SQLiteCommand selectCommand = new SQLiteCommand(string.Format("select * from {0} Where 1=2 ", TableName), dbConnection);
            updAdapter.SelectCommand = selectCommand;
            // A command builder attached to the adapter supplies the insert and delete commands
            // that Update needs for added and deleted rows.
            SQLiteCommandBuilder cmdBuilder = new SQLiteCommandBuilder(updAdapter);
            updAdapter.UpdateCommand = cmdBuilder.GetUpdateCommand();
            try
            {
                lock (currentLock)
                {
                    // The connection is not opened here; DbDataAdapter.Update opens a closed
                    // connection itself and then closes it again.
                    updAdapter.Update(ADataTable);
                }
            }
            catch (Exception vError)
            {
                // On failure the shared connection is closed before the exception is rethrown.
                dbConnection.Close();
                throw vError;
            }
            return ADataTable;
        }
        #endregion

        /// <summary>
        /// 取得事务
        /// </summary>
        public IDbTransaction GetTransaction(IDbConnection Connection)
        {
            // Opens the given connection if needed. When the shared Connection is passed in, the
            // resulting transaction can be handed to ExecuteSQL or ExecuteScalar as dbTransaction.
            if (Connection.State != ConnectionState.Open)
                Connection.Open();
            SQLiteTransaction result = (SQLiteTransaction)Connection.BeginTransaction();
            return result;
        }

        #endregion

        #region IDataSupply 成员


        /// <summary>
        /// Inserted between ParameterKey and the column name for original-key placeholders in
        /// UpdateExec.
        /// </summary>
        public string OriginalKey { get; set; }

        /// <summary>
        /// Prefixes every parameter name built in UpdateExec; it defaults to "@".
        /// </summary>
        public string ParameterKey { get; set; }
        #endregion
    }
}
