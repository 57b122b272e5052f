/*
 * Wraps MySql.Data behind the IDataSupply interface using one lazily created MySqlConnection held
 * in FIDbConnection. Every command that GetCommand builds runs on that shared connection, so SQL
 * execution, readers, adapters and data sets all use it. ExecuteSQL and ExecuteScalar either join
 * a caller's transaction from GetTransaction or wrap the call in a transaction of their own, and
 * afterwards close the connection or leave it open depending on autoClose. DataTable changes are
 * written back either row by row with SQL from MFCommandBuilder (UpdateTable) or through a
 * MySqlCommandBuilder adapter (UpdateTableNew), each under a per-instance lock. Server info
 * messages from each connection created here are passed on through InfoMessage.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using CALRIRO.Core;
using CALRIRO.Data.SupplyInterface;

#region 命名空间声明 {Namespace Declarations}
namespace CALRIRO.Data.MySQL
{
    /// <summary>
    /// Instances hold state: the shared connection and the cached database info belong to one
    /// instance, so two instances never share a connection.
    /// </summary>
    public class MFMySQLDataSupply : IDataSupply
    {
        //数据库消息事件
        public event MFDBInfoMessageEventHandler InfoMessage;

        //原始数据前缀
        public string OriginalKey { get; set; }

        //参数前缀字符
        public string ParameterKey { get; set; }

        //连接
        protected IDbConnection FIDbConnection = null;

        /// <summary>
        /// Created on the first call of GetDataBaseInfo, then returned as the same object on every
        /// later call.
        /// </summary>
        protected MFDataBaseInfo dataBaseInfo = null;       //连接串信息

        /// <summary>
        /// Only the two table update methods take this lock; the other methods use the shared
        /// connection without it.
        /// </summary>
        private object currentLock = new object();

        #region 构造函数{Constructors}
        /// <summary>
        /// Runs once, before the type is first used, so the mapping is patched before any
        /// connection of this class is opened. The entry is added only when absent, so an existing
        /// utf8mb3 mapping is left as it is.
        /// </summary>
        static MFMySQLDataSupply()
        {
            // MariaDB names the utf8 of its metadata (SHOW WARNINGS, procedure parameters) utf8mb3,
            // a name MySql.Data 6.9 does not know: map it to the same character set as utf8.
            System.Collections.IDictionary mapping = (System.Collections.IDictionary)typeof(MySqlConnection).Assembly
                .GetType("MySql.Data.MySqlClient.CharSetMap").GetField("mapping", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            if (!mapping.Contains("utf8mb3")) mapping["utf8mb3"] = mapping["utf8"];
        }

        public MFMySQLDataSupply()
        {
            // The methods of this class take their timeout and autoClose as arguments and do not
            // read these three values, so the values are defaults for callers to pass in.
            DefaultConnectionTimeOut = 30;
            DefaultCommandTimeOut = 30;
            DefaultAutoClose = true;
            // Parameter names are built from this prefix in UpdateExec, e.g. "?" plus column
            // "Name" gives "?Name".
            ParameterKey = "?";
            // Joined after ParameterKey to name parameters that carry a key's value from before
            // the edit, e.g. "?Original_Id" for key column "Id".
            OriginalKey = "Original_";
        }
        #endregion

        #region 根据连接信息获取数据库基本信息{MFDataBaseInfo GetDataBaseInfo()}
        public MFDataBaseInfo GetDataBaseInfo()
        {
            // The values are fixed and not read from the server, so the version stays "5.1"
            // whatever server is connected. A caller that changes the returned object changes what
            // every later call sees.
            if (dataBaseInfo == null)
            {
                dataBaseInfo = new MFDataBaseInfo();
                dataBaseInfo.DataBaseType = MFDataBaseType.MySQL;
                dataBaseInfo.DataBaseTypeName = "MySQL";
                dataBaseInfo.DataBaseVersion = "5.1";
            }
            return dataBaseInfo;
        }
        #endregion

        #region DefaultCommandTimeOut
        public int DefaultCommandTimeOut { get; set; }
        #endregion

        #region DefaultConnectionTimeOut
        public int DefaultConnectionTimeOut { get; set; }
        #endregion

        #region DefaultAutoClose
        public bool DefaultAutoClose { get; set; }
        #endregion

        #region 连接字符串
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnectionString { get; set; }
        #endregion

        #region 检测状态是否打开
        /// <summary>
        /// 检测连接是否打开
        /// </summary>
        public void CheckedOpen()
        {
            // Opens whenever the state is anything other than Open; reading Connection first
            // creates the shared connection if none exists yet.
            if (this.Connection.State != ConnectionState.Open)
                this.Connection.Open();

        }

        #endregion

        #region 关闭连接
        ///<summary>
        ///关闭连接
        ///</summary>
        public void Close()
        {
            // Closing only from the Open state makes repeated calls harmless.
            if (this.Connection.State == ConnectionState.Open)
                this.Connection.Close();
        }
        #endregion

        #region 连接属性 {获取IDbConnection}
        /// <summary>
        /// 连接属性
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                // Passing false creates the connection on demand but never opens it; opening is
                // left to CheckedOpen or GetConnection(true).
                return GetConnection(false);
            }
            set
            {
                // Replaces the shared connection for all later commands. GetCommand casts it to
                // MySqlConnection, so any other IDbConnection fails there, and an assigned
                // connection does not get the InfoMessage forwarding that connections created here
                // get.
                this.FIDbConnection = value;
            }
        }

        /// <summary>
        /// 新连接
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="open"></param>
        /// <returns></returns>
        public IDbConnection GetNewConnection(string connectionString, bool open)
        {

            // This connection is separate from the shared one and is not stored, so the caller
            // owns it and must close it; its info messages are still forwarded.
            MySqlConnection MySqlConnection = new MySqlConnection(connectionString);
            MySqlConnection.InfoMessage += new MySqlInfoMessageEventHandler(MySqlInfoMessageEventHandler);
            if ((open == true) && (MySqlConnection.State != ConnectionState.Open))
                MySqlConnection.Open();
            return MySqlConnection;
        }


        /// <summary>
        /// 连接
        /// </summary>
        /// <param name="open"></param>
        /// <returns></returns>
        public IDbConnection GetConnection(bool open)
        {
            // The connection is created from ConnectionString as it is at that moment; changing
            // ConnectionString later does not affect a connection already created.
            if (this.FIDbConnection == null)
            {
                MySqlConnection MySqlConnection = new MySqlConnection(ConnectionString);
                MySqlConnection.InfoMessage += new MySqlInfoMessageEventHandler(MySqlInfoMessageEventHandler);
                this.FIDbConnection = MySqlConnection;
            }
            // With open set, the shared connection is opened if needed, so commands built next can
            // run at once.
            if (open) CheckedOpen();
            return FIDbConnection;

        }
        #endregion

        #region 创建参数
        /// <summary>
        /// 参数
        /// </summary>
        /// <returns></returns>
        public IDataParameter GetParameter()
        {
            MySqlParameter MySqlParam = new MySqlParameter();
            return MySqlParam;
        }

        public IDataParameter GetParameter(string parameterName, DbType dbType)
        {
            MySqlParameter MySqlParam = new MySqlParameter();
            MySqlParam.ParameterName = parameterName;
            MySqlParam.DbType = dbType;
            return MySqlParam;
        }

        public IDataParameter GetParameter(string parameterName, DbType dbType, int size)
        {
            MySqlParameter MySqlParam = new MySqlParameter();
            MySqlParam.ParameterName = parameterName;
            MySqlParam.DbType = dbType;
            MySqlParam.Size = size;
            return MySqlParam;
        }

        public IDataParameter GetParameter(string parameterName, DbType dbType, int size, string sourceColumn)
        {
            MySqlParameter MySqlParam = new MySqlParameter();
            MySqlParam.ParameterName = parameterName;
            MySqlParam.DbType = dbType;
            MySqlParam.Size = size;
            MySqlParam.SourceColumn = sourceColumn;
            return MySqlParam;
        }
        #endregion

        #region 获取命令
        /// <summary>
        /// 命令行
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="open"></param>
        /// <returns></returns>
        public IDbCommand GetCommand(string sql, bool open, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // Every command is bound to the shared connection, so commands from this class never
            // run on separate connections.
            MySqlCommand MySqlCommand = new MySqlCommand();
            MySqlCommand.CommandText = sql;
            MySqlCommand.CommandType = CommandType.Text;
            // CommandType is set to Text here; the execute and adapter methods then replace it
            // with the caller's type.
            MySqlCommand.CommandTimeout = commandTimeOut;
            MySqlCommand.Connection = (MySqlConnection)GetConnection(open);
            if (dataParameters != null)
            {
                // Each element is cast to MySqlParameter, so a parameter from another ADO.NET
                // provider throws InvalidCastException. A null array adds nothing.
                foreach (MySqlParameter parameter in dataParameters)
                {
                    MySqlCommand.Parameters.Add(parameter);
                }
            }
            return MySqlCommand;
        }
        #endregion

        #region 执行sql
        /// <summary>
        /// 执行sql
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <param name="dataParameters"></param>
        /// <param name="CommandTimeOut"></param>
        /// <returns></returns>
        public int ExecuteSQL(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, IDbTransaction dbTransaction, bool autoClose)
        {
            // Passing true opens the shared connection before a transaction is begun on it.
            MySqlCommand mySqlCommand = (MySqlCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            MySqlTransaction mySqlTransaction = null;

            // A caller's transaction is used as it is and is never committed or rolled back here;
            // that stays with the caller.
            if (dbTransaction != null)
            {
                mySqlTransaction = (MySqlTransaction)dbTransaction;
            }
            else
            {
                // Without a caller transaction, the statement runs in its own transaction, which
                // is committed only after ExecuteNonQuery succeeds.
                mySqlTransaction = mySqlCommand.Connection.BeginTransaction();
            }
            int i;
            try
            {
                mySqlCommand.CommandType = commandType;
                mySqlCommand.CommandTimeout = commandTimeOut;
                mySqlCommand.Transaction = mySqlTransaction;
                // The result is the affected-row count the server reports.
                i = mySqlCommand.ExecuteNonQuery();
                if (dbTransaction == null)
                {
                    mySqlTransaction.Commit();
                }

            }
            catch (MySqlException error)
            {
                i = -1;
                // Only a MySqlException triggers this rollback. Other exceptions pass on without a
                // rollback, though the finally block still runs.
                if (dbTransaction == null)
                {
                    mySqlTransaction.Rollback();
                    mySqlCommand.Connection.Close();
                }

                throw error;

            }
            finally
            {
                // Runs on success and on failure. With a caller transaction, the connection stays
                // open so the caller can carry on and commit.
                if ((dbTransaction == null) && (autoClose == true))
                    mySqlCommand.Connection.Close();
            }
            return i;

        }
        #endregion

        #region 执行ScalarSql
        /// <summary>
        /// 执行ScalarSql
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <param name="dataParameters"></param>
        /// <param name="CommandTimeOut"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, IDbTransaction dbTransaction, bool autoClose)
        {
            // Follows the same transaction rules as ExecuteSQL; the timeout is the one GetCommand
            // already applied from commandTimeOut.
            MySqlCommand mySqlCommand = (MySqlCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            MySqlTransaction mySqlTransaction = null;

            if (dbTransaction != null)
            {
                mySqlTransaction = (MySqlTransaction)dbTransaction;
            }
            else
            {
                mySqlTransaction = mySqlCommand.Connection.BeginTransaction();
            }
            object result;
            try
            {
                mySqlCommand.CommandType = commandType;
                mySqlCommand.Transaction = mySqlTransaction;
                // Yields the first column of the first row, or null when the result has no rows.
                result = mySqlCommand.ExecuteScalar();
                if (dbTransaction == null)
                {
                    mySqlTransaction.Commit();
                }

            }
            catch (MySqlException error)
            {
                result = null;
                if (dbTransaction == null)
                {
                    mySqlTransaction.Rollback();
                    // On failure the close depends on autoClose here, whereas ExecuteSQL closes on
                    // failure regardless.
                    if (autoClose == true) mySqlCommand.Connection.Close();
                }
                throw error;

            }
            finally
            {
                if ((dbTransaction == null) && (autoClose == true))
                    mySqlCommand.Connection.Close();
            }
            return result;

        }
        #endregion

        #region 获取IDataReader 返回只读查询结果
        ///<summary>
        ///获取IDataReader 只读查询结果
        ///</summary>
        ///<param name="sql"></param>
        ///<param name="commandType"></param>
        ///<param name="dataParameters"></param>
        ///<param name="CommandTimeOut"></param>
        ///<returns></returns>
        public IDataReader GetDataReader(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // Opens the connection and leaves it open. The reader is created without
            // CommandBehavior.CloseConnection, so closing the reader does not close the connection
            // and Close must be called separately. While the reader is open, the shared connection
            // cannot run another command.
            MySqlCommand mySqlCommand = (MySqlCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            mySqlCommand.CommandType = commandType;
            MySqlDataReader mySqlDataReader = mySqlCommand.ExecuteReader();
            return mySqlDataReader;
        }
        #endregion

        #region 获取 MySqlDataAdapter
        /// <summary>
        /// 获取 Adapter
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public IDbDataAdapter GetDataAdapter(IDbCommand command)
        {
            // With a null command the adapter has no SelectCommand, and Fill fails until one is
            // set.
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter();

            if (command != null)
                mySqlDataAdapter.SelectCommand = (MySqlCommand)command;
            return mySqlDataAdapter;
        }

        /// <summary>
        /// 获取 Adapter
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <param name="dataParameters"></param>
        /// <param name="CommandTimeOut"></param>
        /// <returns></returns>
        public IDbDataAdapter GetDataAdapter(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            MySqlDataAdapter mySqlDataAdapter = new MySqlDataAdapter();
            // Building the command opens the shared connection, and Fill then leaves it open
            // because it was already open.
            mySqlDataAdapter.SelectCommand = (MySqlCommand)GetCommand(sql, true, dataParameters, commandTimeOut);
            mySqlDataAdapter.SelectCommand.CommandType = commandType;
            return mySqlDataAdapter;
        }
        #endregion

        #region GetDataSet
        /// <summary>
        /// 获取DataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="commandType"></param>
        /// <param name="dataParameters"></param>
        /// <param name="CommandTimeOut"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, bool autoClose)
        {
            // Fill on an already open connection leaves it open, so autoClose decides whether it
            // is closed afterwards. On failure the same close happens before the error is thrown
            // on.
            DataSet dataSet = new DataSet();
            try
            {
                MySqlDataAdapter mySqlAdapter = (MySqlDataAdapter)GetDataAdapter(sql, commandType, dataParameters, commandTimeOut);
                mySqlAdapter.Fill(dataSet);
            }
            catch (Exception error)
            {
                if (autoClose == true) this.Connection.Close();
                throw error;
            }
            if (autoClose == true) this.Connection.Close();
            return dataSet;
        }
        #endregion

        #region 获取数据更新参数类型
        ///<summary>
        ///获取数据更新参数类型
        ///</summary>
        ///<param name="type"></param>
        /// <returns></returns>
        private MySqlDbType GetDbType(Type type)
        {
            // Maps CLR types to MySQL column types: Guid is stored as VarChar text, double as
            // Float and bool as Bit. Any type not listed, e.g. decimal or string, falls back to
            // VarChar.
            if (type == typeof(Guid))
            {
                return MySqlDbType.VarChar;
            }
            else if (type == typeof(DateTime))
            {
                return MySqlDbType.DateTime;
            }
            else if (type == typeof(int))
            {
                return MySqlDbType.Int32;
            }
            else if (type == typeof(Double))
            {
                return MySqlDbType.Float;
            }
            else if (type == typeof(Boolean))
            {
                return MySqlDbType.Bit;
            }
            else
            {
                return MySqlDbType.VarChar;
            }

        }
        #endregion

        #region 创建参数
        /// <summary>
        /// 创建参数
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="MySqlCommand"></param>
        /// <param name="createType"></param>
        private void CreateParameter(DataTable dataTable, MySqlCommand MySqlCommand, MFParamCreateType createType)
        {
        }
        #endregion

        #region 内部数据更新处理
        /// <summary>
        /// 内部数据更新处理
        /// </summary>
        /// <param name="dataTable"></param>
        private void UpdateExec(DataTable dataTable)
        {
            // Opens the shared connection, and the three commands below run on it outside any
            // transaction of this class. If the table has no primary key, its first column becomes
            // the key; this changes the caller's table and throws if that column holds duplicate
            // or null values.
            MySqlConnection MySqlConnection = (MySqlConnection)GetConnection(true);
            //表信息
            //获取主键数据
            if (dataTable.PrimaryKey.Length == 0)
                dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[0] };

            // ParameterKey and OriginalKey are copied to the builder so the names in its SQL match
            // the parameter names added for each row below.
            MFCommandBuilder MFCommand = new MFCommandBuilder(dataTable);
            MFCommand.ParameterKey = ParameterKey;
            MFCommand.OriginalKey = OriginalKey;

            // The three commands are built once and reused for every row; only their parameters
            // change.
            MySqlCommand MySqlCommandUpdate = new MySqlCommand(MFCommand.GetUpdateSQL(), MySqlConnection);
            CreateParameter(dataTable, MySqlCommandUpdate, MFParamCreateType.All);

            MySqlCommand MySqlCommandInsert = new MySqlCommand(MFCommand.GetInsertSQL(), MySqlConnection);
            CreateParameter(dataTable, MySqlCommandInsert, MFParamCreateType.Field);

            MySqlCommand MySqlCommandDelete = new MySqlCommand(MFCommand.GetDeleteSQL(), MySqlConnection);
            CreateParameter(dataTable, MySqlCommandDelete, MFParamCreateType.Where);

            // Every row is visited. Unchanged and Detached rows have nothing to write and are
            // skipped.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                if ((dataRow.RowState == DataRowState.Unchanged) || (dataRow.RowState == DataRowState.Detached))
                    continue;
                // Parameters are cleared for each row so that values from the previous row never
                // carry over.
                MySqlCommandUpdate.Parameters.Clear();
                MySqlCommandInsert.Parameters.Clear();
                MySqlCommandDelete.Parameters.Clear();
                // Added and Modified rows bind the current value of every column, e.g. "?Name"
                // holds the new name.
                if ((dataRow.RowState == DataRowState.Modified) || (dataRow.RowState == DataRowState.Added))
                {
                    foreach (DataColumn dataColumn in dataTable.Columns)
                    {
                        MySqlCommandUpdate.Parameters.AddWithValue(ParameterKey + dataColumn.ColumnName, dataRow[dataColumn]);
                        MySqlCommandInsert.Parameters.AddWithValue(ParameterKey + dataColumn.ColumnName, dataRow[dataColumn]);
                    }
                }
                // Modified and Deleted rows also bind the original value of each key column, so
                // the WHERE clause still finds the row when the key itself was edited. Deleted
                // rows are read only through DataRowVersion.Original because their current version
                // cannot be read.
                if ((dataRow.RowState == DataRowState.Modified) || (dataRow.RowState == DataRowState.Deleted))
                {

                    foreach (DataColumn keyColumn in dataTable.PrimaryKey)
                    {
                        if (dataRow.RowState == DataRowState.Modified)
                        {
                            MySqlCommandUpdate.Parameters.AddWithValue(ParameterKey + OriginalKey + keyColumn.ColumnName, dataRow[keyColumn, DataRowVersion.Original]);
                        }
                        if (dataRow.RowState == DataRowState.Deleted)
                        {
                            MySqlCommandDelete.Parameters.AddWithValue(ParameterKey + OriginalKey + keyColumn.ColumnName, dataRow[keyColumn, DataRowVersion.Original]);
                        }
                    }

                }

                // Exactly one statement runs per changed row, chosen by its state. For example, a
                // Modified row runs only the update, even though the insert command also received
                // parameters.
                if (dataRow.RowState == DataRowState.Added) MySqlCommandInsert.ExecuteNonQuery();
                if (dataRow.RowState == DataRowState.Modified) MySqlCommandUpdate.ExecuteNonQuery();
                if (dataRow.RowState == DataRowState.Deleted) MySqlCommandDelete.ExecuteNonQuery();
            }
            // Reached only when every row succeeds; deleted rows are then removed and the rest
            // become Unchanged. If a statement throws midway, the rows already written keep their
            // pending state, so a retry sends them again.
            dataTable.AcceptChanges();
        }
        #endregion

        #region 更新IDataTable 数据
        ///<summary>
        ///更新IDataTable 数据
        ///</summary>
        ///<param name="ADataTable"></param>
        ///<param name="TableName"></param> 
        public DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            // The table is renamed before its SQL is built, so the caller's DataTable keeps the
            // new TableName afterwards.
            ADataTable.TableName = TableName;
            try
            {
                //数据更新锁
                lock (currentLock)
                {
                    // The lock lets only one update at a time run through this instance's shared
                    // connection.
                    UpdateExec(ADataTable);
                }
            }
            catch (Exception error)
            {
                throw error;
            }
            // Returns the same table instance, now with its changes accepted.
            return ADataTable;
        }
        #endregion

        #region 更新DataTable数据(新)
        /// <summary>
        /// 更新DataTable数据
        /// </summary>
        /// <param name="ADataTable"></param>
        /// <param name="TableName"></param>
        /// <returns></returns>
        public DataTable UpdateTableNew(DataTable ADataTable, string TableName)
        {
            // The shared connection is taken unopened.
            MySqlConnection MySqlConnection = (MySqlConnection)GetConnection(false);
            MySqlDataAdapter dataAdapter = new MySqlDataAdapter();
            // "Where 1=2" matches no rows, so the select returns only the table's schema, which
            // MySqlCommandBuilder uses to generate its commands. TableName goes into the SQL text
            // exactly as given.
            MySqlCommand selectCommand = new MySqlCommand(String.Format("select * from {0} Where 1=2 ", TableName), MySqlConnection);
            dataAdapter.SelectCommand = selectCommand;
            // The builder also supplies the insert and delete commands when Update needs them. To
            // generate update and delete commands it needs a primary key or unique column in the
            // table.
            MySqlCommandBuilder cb = new MySqlCommandBuilder(dataAdapter);
            dataAdapter.UpdateCommand = cb.GetUpdateCommand();
            try
            {
                //数据更新锁
                lock (currentLock)
                {
                    // Update opens the connection if it is closed and returns it to its earlier
                    // state. It runs an insert, update or delete for each row according to the
                    // row's state, and accepts each row's changes as it goes.
                    dataAdapter.Update(ADataTable);
                }
            }
            catch (Exception error)
            {
                // The connection is closed explicitly only on failure.
                MySqlConnection.Close();
                throw error;
            }
            return ADataTable;
        }
        #endregion

        #region 获取事务类
        /// <summary>
        /// 获取事务类
        /// </summary>
        /// <param name="Connection"></param>
        /// <returns></returns>
        public IDbTransaction GetTransaction(IDbConnection Connection)
        {
            // Pass the shared Connection here, since GetCommand binds commands to that connection,
            // and a transaction begun on another connection does not cover them.
            if (Connection.State != ConnectionState.Open)
                Connection.Open();
            MySqlTransaction MySqlTransaction = (MySqlTransaction)Connection.BeginTransaction();
            return MySqlTransaction;
        }
        #endregion

        #region 数据库通知事件
        /// <summary>
        /// 数据库通知事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MySqlInfoMessageEventHandler(Object sender, MySqlInfoMessageEventArgs e)
        {
            // Runs only when something has subscribed. Each server error or warning becomes an
            // MFDBError with its code and message, and the original sender, the MySqlConnection,
            // is passed on.
            if (InfoMessage != null)
            {
                MFDBInfoMessageEventArgs infoMsg = new MFDBInfoMessageEventArgs();
                foreach (MySqlError error in e.errors)
                {
                    MFDBError dbError = new MFDBError();
                    dbError.Number = error.Code;
                    dbError.Message = error.Message;
                    infoMsg.DBErrors.Add(dbError);
                }
                InfoMessage(sender, infoMsg);
            }
        }
        #endregion



    }

}
#endregion
