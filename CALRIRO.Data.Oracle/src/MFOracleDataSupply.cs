/*
 * Implements IDataSupply for Oracle through System.Data.OracleClient. Commands, readers, adapters
 * and updates all run on one shared connection that GetConnection creates from ConnectionString on
 * first use, so ConnectionString must be set before any call that reaches the connection.
 * ExecuteSQL and ExecuteScalar open their own transaction when the caller passes none, then commit
 * or roll it back. UpdateTable writes a DataTable row by row with SQL from MFCommandBuilder, using
 * parameters named ParameterKey or OriginalKey plus the column name. UpdateTableNew lets
 * OracleCommandBuilder derive the commands instead, and server info messages are re-raised through
 * InfoMessage.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Text.RegularExpressions;

using CALRIRO.Data.SupplyInterface;
using CALRIRO.Core;

namespace CALRIRO.Data.Oracle
{
    public class MFOracleDataSupply : IDataSupply
    {
        /// <summary>
        /// Shared connection used by every command this class builds. It stays null until
        /// GetConnection or the Connection setter fills it, so closing it in one method also closes
        /// it for the others. It must be an OracleConnection, because GetCommand and UpdateExec
        /// cast it to that type.
        /// </summary>
        protected IDbConnection FIDbConnection = null;
        /// <summary>
        /// Cache filled on the first GetDataBaseInfo call; later calls return the same instance.
        /// </summary>
        protected MFDataBaseInfo dataBaseInfo = null;

        // 声明一个用于锁定的对象
        private object currentLock = new object();

        // 增加一个信息事件
        public event MFDBInfoMessageEventHandler InfoMessage;

        /// <summary>
        /// OriginalKey starts with ParameterKey on purpose. UpdateExec cuts ParameterKey.Length
        /// characters off OriginalKey to get the bare prefix it gives MFCommandBuilder.
        /// </summary>
        public MFOracleDataSupply()
        {
            DefaultConnectionTimeOut = 30;
            DefaultCommandTimeOut = 30;
            DefaultAutoClose = true;

            ParameterKey = ":";
            OriginalKey = ":Original_";
        }

        /// <summary>
        /// Builds the description only when the cache is null, so every call after the first
        /// returns the same object with the same fixed values.
        /// </summary>
        public MFDataBaseInfo GetDataBaseInfo()
        {
            if (dataBaseInfo == null)
            {
                dataBaseInfo = new MFDataBaseInfo();
                dataBaseInfo.DataBaseType = MFDataBaseType.Oracle;
                dataBaseInfo.DataBaseTypeName = "Oracle";
                dataBaseInfo.DataBaseVersion = "11i";
            }

            return dataBaseInfo;
        }

        /// <summary>
        /// 定义索取原始记录时，参数集合参数名称的关键字（MS SQL为：@Original_；Oracle为：:Original_；Access没有）
        /// </summary>
        public string OriginalKey { get; set; }

        /// <summary>
        /// 定义参数集合参数名称的关键字（MS SQL为：@；Oracle为：:；Access为：无）
        /// </summary>
        public string ParameterKey { get; set; }

        /// <summary>
        /// 默认的Command执行超时（单位：秒）
        /// </summary>
        public int DefaultCommandTimeOut { get; set; }

        /// <summary>
        /// 默认的Connection执行超时（单位：秒）
        /// </summary>
        public int DefaultConnectionTimeOut { get; set; }

        /// <summary>
        /// 执行数据库操作后，是否自动关闭Connection
        /// </summary>
        public bool DefaultAutoClose { get; set; }

        /// <summary>
        /// IDbConnection的连接字符串
        /// </summary>
        public string ConnectionString
        {
            // Read only when GetConnection creates the shared connection; changing it afterwards
            // does not affect a connection that already exists.
            get;
            set;
        }

        /// <summary>
        /// 检查当前Connection是否未开启状态，是则开启
        /// </summary>
        public void CheckedOpen()
        {
            // 检查Connection状态，未open的则open
            if (this.Connection.State != ConnectionState.Open)
                this.Connection.Open();
        }

        /// <summary>
        /// 检查当前Connection是否开启状态，是则关闭
        /// </summary>
        public void Close()
        {
            // 检查Connection状态，open的则close
            if (this.Connection.State == ConnectionState.Open)
                this.Connection.Close();
        }

        /// <summary>
        /// IDbConnection接口属性
        /// 说明此处 Set 的作用是（如果你事先创建了Connection 话），直接使它等于刚创建的Connection，避免浪费资源
        /// </summary>
        public IDbConnection Connection
        {
            // Goes through GetConnection(false), so reading Connection creates the connection if
            // needed but never opens it. CheckedOpen and Close read it too, so their first call
            // also creates the connection.
            get
            {
                // 获取当前的Connection
                return this.GetConnection(false);
            }
            set
            {
                // Replaces the shared connection without closing the old one. The InfoMessage
                // handler is attached only in GetNewConnection, so a connection assigned here does
                // not forward messages unless the caller subscribes itself.
                FIDbConnection = value;
            }
        }

        /// <summary>
        /// 获取一个新的 IDbConnection
        /// </summary>
        /// <param name="connectionString">连接字符串</param>
        /// <param name="open">是否自动打开Connection</param>
        public IDbConnection GetNewConnection(string connectionString, bool open)
        {
            // 获取一个新的 IDbConnection
            OracleConnection DbConnection = new OracleConnection(connectionString);
            // Routes this connection's server messages to OracleInfoMessageEventHandler, which
            // re-raises them as InfoMessage.
            DbConnection.InfoMessage += OracleInfoMessageEventHandler;
            // 检查是否需要打开
            if (open && DbConnection.State != ConnectionState.Open)
                DbConnection.Open();
            // 返回新的 IDbConnection
            return DbConnection;
        }

        /// <summary>
        /// 获取一个 IDbConnection
        /// </summary>
        /// <param name="open">是否自动打开Connection</param>
        public IDbConnection GetConnection(bool open)
        {
            // 检查当前Connection是否存在
            if (FIDbConnection == null)
                FIDbConnection = GetNewConnection(this.ConnectionString, false);
            // 检查当前Connection是否开启
            if (open)
                this.CheckedOpen();
            // 返回当前Connection
            return FIDbConnection;
        }

        /// <summary>
        /// 建立一个参数
        /// </summary>
        public IDataParameter GetParameter()
        {
            // Returns a blank parameter; the caller must set the name, type and value before it is
            // used.
            OracleParameter dataParameter = new OracleParameter();

            return dataParameter;
        }

        /// <summary>
        /// 建立一个参数带类型
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        /// <param name="dbType">参数类型</param>
        public IDataParameter GetParameter(string parameterName, DbType dbType)
        {
            // The GetParameter overloads differ only in how many of name, type, size and source
            // column they set; anything not set keeps the OracleParameter default.
            OracleParameter dataParameter = new OracleParameter();
            dataParameter.ParameterName = parameterName;
            dataParameter.DbType = dbType;

            return dataParameter;
        }

        /// <summary>
        /// 建立一个参数带类型及大小
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="size">参数大小</param>
        public IDataParameter GetParameter(string parameterName, DbType dbType, int size)
        {
            OracleParameter dataParameter = new OracleParameter();
            dataParameter.ParameterName = parameterName;
            dataParameter.DbType = dbType;
            dataParameter.Size = size;

            return dataParameter;
        }

        /// <summary>
        /// 建立一个参数带类型及大小
        /// </summary>
        /// <param name="parameterName">参数名称</param>
        /// <param name="dbType">参数类型</param>
        /// <param name="size">参数大小</param>
        /// <param name="sourceColumn">原始列名</param>
        public IDataParameter GetParameter(string parameterName, DbType dbType, int size, string sourceColumn)
        {
            OracleParameter dataParameter = new OracleParameter();
            dataParameter.ParameterName = parameterName;
            dataParameter.DbType = dbType;
            dataParameter.Size = size;
            dataParameter.SourceColumn = sourceColumn;

            return dataParameter;
        }

        /// <summary>
        /// 建立一个 IBDCommand
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="open">是否自动打开Connection</param>
        public IDbCommand GetCommand(string sql, bool open, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // Always builds a Text command on the shared connection; callers that need another
            // command type change CommandType afterwards. When open is true, the connection is
            // opened before the command is returned.
            OracleCommand command = new OracleCommand();
            command.CommandText = sql;
            command.CommandType = CommandType.Text;
            command.CommandTimeout = commandTimeOut;
            command.Connection = (OracleConnection)GetConnection(open);
            // 参数赋值
            if (dataParameters != null)
            {
                // Each entry is cast to OracleParameter, so passing a parameter from another
                // provider throws InvalidCastException here.
                foreach (OracleParameter dataParameter in dataParameters)
                {
                    command.Parameters.Add(dataParameter);
                }
            }

            return command;
        }

        /// <summary>
        /// 执无返回参数的SQL语句（在这里实现事务）
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="commandType">SQL语句类型</param>
        /// <param name="dataParameters">SQL语句参数，无参数赋null</param>
        /// <param name="commandTimeOut">Command执行超时时间</param>
        /// <param name="dbTransaction">数据库事务，SQL没有则赋null</param>
        /// <param name="autoClose">是否自动断开Connection</param>
        /// 
        /// 注意：
        /// 一、关于参数commandType和sql的问题
        /// 　1、如果commandType是CommandType.Text，则sql的值为SQL查询语句，此时只能最多执行的是一个SQL的语句
        /// 　2、如果commandType是CommandType.TableDirect，则sql的值为表的名称或视图的名称，此时它并不是执行SQL语句，而是直接返回该表或视图的内容
        /// 　3、如果commandType是CommandType.StoredProcedure，则sql的值为存储过程的名称，此时可以执行复杂的过程语句
        public int ExecuteSQL(string sql
            , CommandType commandType
            , IDataParameter[] dataParameters
            , int commandTimeOut
            , IDbTransaction dbTransaction
            , Boolean autoClose)
        {
            // Asks GetCommand to open the connection, because BeginTransaction below needs an open
            // connection.
            OracleCommand dbCommand = (OracleCommand)this.GetCommand(sql, true, dataParameters, commandTimeOut);
            // 如果没有提供事务，则实现一个事务，使得SQL有事务的执行能力
            OracleTransaction myTrans = null;
            if (dbTransaction != null)
            {
                // A transaction passed in by the caller is cast to OracleTransaction and used as
                // it is. It should come from the shared connection, since the command runs on that
                // connection; GetTransaction(Connection) gives one.
                myTrans = (OracleTransaction)dbTransaction;
            }
            else
            {
                myTrans = dbCommand.Connection.BeginTransaction();
            }

            int result;
            try
            {
                dbCommand.CommandType = commandType;
                // The timeout was already set by GetCommand; setting it again here changes
                // nothing.
                dbCommand.CommandTimeout = commandTimeOut;
                dbCommand.Transaction = myTrans;

                // Returns the row count reported by ExecuteNonQuery. The local transaction is
                // committed only after that call succeeds.
                result = dbCommand.ExecuteNonQuery();
                // 如果原本没有事务，则提交事务
                if (dbTransaction == null)
                {
                    myTrans.Commit();
                }
            }
            catch (OracleException e)
            {
                result = -1;
                // Rollback and close happen only for the transaction opened here; a caller's
                // transaction is left for the caller to finish. Exceptions other than
                // OracleException skip this block and reach only the finally.
                if (dbTransaction == null)
                {
                    myTrans.Rollback();
                    dbCommand.Connection.Close();
                }
                throw e;
            }
            finally
            {
                // The connection is closed only when this method owns the transaction and
                // autoClose is set. With a caller's transaction it stays open whatever autoClose
                // says, and calling Close on a connection that is already closed does nothing.
                if (dbTransaction == null && autoClose)
                    dbCommand.Connection.Close();
            }

            return result;
        }

        /// <summary>
        /// 执行无返回数据的SQL语句，只返回结果集的第一行第一列（如果结果有多行，则只取第一行），其余结果集丢弃
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="commandType">SQL语句类型</param>
        /// <param name="dataParameters">SQL语句参数，无参数赋null</param>
        /// <param name="commandTimeOut">Command执行超时时间</param>
        /// <param name="dbTransaction">数据库事务，SQL没有则赋null</param>
        /// <param name="autoClose">是否自动断开Connection</param>
        public object ExecuteScalar(string sql
            , CommandType commandType 
            , IDataParameter[] dataParameters
            , int commandTimeOut
            , IDbTransaction dbTransaction
            , Boolean autoClose)
        {
            // Follows the same transaction rules as ExecuteSQL, but keeps the timeout GetCommand
            // set. The result is the first column of the first row: null when there are no rows,
            // and DBNull when that value is NULL.
            OracleCommand dbCommand = (OracleCommand)this.GetCommand(sql, true, dataParameters, commandTimeOut);
            OracleTransaction myTrans = null;
            if (dbTransaction != null)
            {
                myTrans = (OracleTransaction)dbTransaction;
            }
            else
            {
                myTrans = dbCommand.Connection.BeginTransaction();
            }

            object result;
            try
            {
                dbCommand.CommandType = commandType;
                dbCommand.Transaction = myTrans;
                result = dbCommand.ExecuteScalar();
                if (dbTransaction == null)
                {
                    myTrans.Commit();
                }
            }
            catch (OracleException e)
            {
                result = null;
                if (dbTransaction == null)
                {
                    myTrans.Rollback();
                    // Unlike ExecuteSQL, the close on error depends on autoClose here; after the
                    // rollback, the finally block repeats the same check.
                    if (autoClose)
                        dbCommand.Connection.Close();
                }
                throw e;
            }
            finally
            {
                if (dbTransaction == null && autoClose)
                    dbCommand.Connection.Close();
            }

            return result;
        }

        /// <summary>
        /// 执行无返回数据的SQL语句，返回结果集集合
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="commandType">SQL语句类型</param>
        /// <param name="dataParameters">SQL语句参数，无参数赋null</param>
        /// <param name="commandTimeOut">Command执行超时时间</param>
        public IDataReader GetDataReader(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // The connection is opened and left open. ExecuteReader is called without
            // CommandBehavior.CloseConnection, so closing the reader does not close the shared
            // connection; the caller must call Close.
            OracleCommand dbCommand = (OracleCommand)this.GetCommand(sql, true, dataParameters, commandTimeOut);
            dbCommand.CommandType = commandType;
            OracleDataReader result = dbCommand.ExecuteReader();

            return result;
        }

        /// <summary>
        /// Wraps a command the caller built. With a null command, the adapter has no SelectCommand
        /// and cannot Fill until one is assigned.
        /// </summary>
        public IDbDataAdapter GetDataAdapter(IDbCommand command)
        {
            OracleDataAdapter dataAdapter = new OracleDataAdapter();
            if (command != null)
                dataAdapter.SelectCommand = (OracleCommand)command;
            return dataAdapter;
        }

        /// <summary>
        /// 获取DataAdapter
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="commandType">SQL语句类型</param>
        /// <param name="dataParameters">SQL语句参数，无参数赋null</param>
        /// <param name="commandTimeOut">Command执行超时时间</param>
        public IDbDataAdapter GetDataAdapter(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            // GetCommand opens the connection here. Fill leaves an already open connection open,
            // which is why GetDataSet closes it itself.
            OracleDataAdapter dataAdapter = new OracleDataAdapter();
            dataAdapter.SelectCommand = (OracleCommand)this.GetCommand(sql, true, dataParameters, commandTimeOut);
            dataAdapter.SelectCommand.CommandType = commandType;
            return dataAdapter;
        }

        /// <summary>
        /// 获取DataSet
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="commandType">SQL语句类型</param>
        /// <param name="dataParameters">SQL语句参数，无参数赋null</param>
        /// <param name="commandTimeOut">Command执行超时时间</param>
        /// <param name="autoClose">是否自动断开Connection</param>
        public DataSet GetDataSet(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, bool autoClose)
        {
            // On success or failure the shared connection is closed only when autoClose is set;
            // otherwise it stays open after Fill.
            DataSet dataSet = new DataSet();
            try
            {
                OracleDataAdapter dataAdapter = (OracleDataAdapter)this.GetDataAdapter(sql, commandType, dataParameters, commandTimeOut);
                dataAdapter.Fill(dataSet);
            }
            catch (Exception e)
            {
                if (autoClose)
                    Connection.Close();
                throw e;
            }
            
            if (autoClose)
                Connection.Close();

            return dataSet;
        }

        /// <summary>
        /// Maps a .NET type to a SqlDbType. Guid, DateTime, Int32, Double and Boolean have their
        /// own cases, and every other type, for example Decimal or String, falls through to
        /// NVarChar.
        /// </summary>
        private SqlDbType GetDbType(System.Type type)
        {
            if (type == typeof(System.Guid))
            {
                return SqlDbType.UniqueIdentifier;
            }
            else if (type == typeof(System.DateTime))
            {
                return SqlDbType.DateTime;
            }
            else if (type == typeof(System.Int32))
            {
                return SqlDbType.Int;
            }
            else if (type == typeof(System.Double))
            {
                return SqlDbType.Float;
            }
            else if (type == typeof(System.Boolean))
            {
                return SqlDbType.Bit;
            }
            else
                return SqlDbType.NVarChar;
        }

        // 建立参数
        private void CreateParameter(DataTable dataTable, OracleCommand OracleCommand, MFParamCreateType createType)
        {
            // For a column ID with the default keys, All and Field add ":ID", and All and Where
            // add ":Original_ID" for each primary key column. UpdateExec later finds parameters by
            // these exact names.
            if (createType == MFParamCreateType.All || createType == MFParamCreateType.Field)
            {
                foreach (DataColumn dataColumn in dataTable.Columns)
                {
                    OracleCommand.Parameters.Add(ParameterKey + dataColumn.ColumnName, GetDbType(dataColumn.DataType));
                }
            }

            if (createType == MFParamCreateType.All || createType == MFParamCreateType.Where)
            {
                foreach (DataColumn dataColumn in dataTable.PrimaryKey)
                {
                    OracleCommand.Parameters.Add(OriginalKey + dataColumn.ColumnName, GetDbType(dataColumn.DataType));
                }
            }
        }

        // 更新执行
        private void UpdateExec(DataTable dataTable)
        {
            // Opens the shared connection so all three commands can run on it without opening it
            // again for each row.
            OracleConnection DbConnection = (OracleConnection)GetConnection(true);
            // With no primary key, the first column becomes the key, which changes the caller's
            // table. This throws when the table has no columns or when that column holds duplicate
            // or null values.
            if (dataTable.PrimaryKey.Length == 0)
                dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[0] };
            MFCommandBuilder commandBuilder = new MFCommandBuilder(dataTable);
            // With the defaults, ":Original_" minus the one-character ":" gives "Original_".
            commandBuilder.OriginalKey = OriginalKey.Substring(ParameterKey.Length); // OriginalKey 已含 ParameterKey
            commandBuilder.ParameterKey = ParameterKey;

            // 创建更新用 Command 
            OracleCommand updateCommand = new OracleCommand(commandBuilder.GetUpdateSQL(), DbConnection);
            // 增加参数
            CreateParameter(dataTable, updateCommand, MFParamCreateType.All);

            // 创建插入用 Command 
            OracleCommand insertCommand = new OracleCommand(commandBuilder.GetInsertSQL(), DbConnection);
            // 增加参数
            CreateParameter(dataTable, insertCommand, MFParamCreateType.Field);

            // 创建删除用 Command 
            OracleCommand deleteCommand = new OracleCommand(commandBuilder.GetDeleteSQL(), DbConnection);
            // 增加参数
            CreateParameter(dataTable, deleteCommand, MFParamCreateType.Where);

            // 遍历数据集，逐条执行
            foreach (DataRow dataRow in dataTable.Rows)
            {
                // 如果数据没有更改，则跳过
                if (dataRow.RowState == DataRowState.Unchanged || dataRow.RowState == DataRowState.Detached)
                {
                    // 状态为Unchanged或Detached时不执行任何更新
                    continue;
                }
                else
                {
                    // 插入、修改数据时,需要传递当前数据到 Command
                    if (dataRow.RowState == DataRowState.Modified || dataRow.RowState == DataRowState.Added)
                    {
                        // Added and Modified rows put their current values into both the insert
                        // and the update parameters. Deleted rows are left out because their
                        // current version cannot be read.
                        foreach (DataColumn dataColumn in dataTable.Columns)
                        {
                            updateCommand.Parameters[ParameterKey + dataColumn.ColumnName].Value = dataRow[dataColumn];
                            insertCommand.Parameters[ParameterKey + dataColumn.ColumnName].Value = dataRow[dataColumn];
                        }
                    }

                    // 修改和删除时,需要填充Command的键值  
                    if (dataRow.RowState == DataRowState.Modified || dataRow.RowState == DataRowState.Deleted)
                    {
                        foreach (DataColumn dataColumn in dataTable.PrimaryKey)
                        {
                            if (dataRow.RowState == DataRowState.Modified)
                            {
                                // Key parameters take the Original version, so an update still
                                // matches the stored row when the key itself was edited. Added
                                // rows are excluded because they have no Original version.
                                updateCommand.Parameters[OriginalKey + dataColumn.ColumnName].Value = dataRow[dataColumn, DataRowVersion.Original];
                            }

                            if (dataRow.RowState == DataRowState.Deleted)
                            {
                                deleteCommand.Parameters[OriginalKey + dataColumn.ColumnName].Value = dataRow[dataColumn, DataRowVersion.Original];
                            }
                        }
                    }

                    // 执行Command 命令操作
                    if (dataRow.RowState == DataRowState.Added) insertCommand.ExecuteNonQuery();
                    // Each changed row runs its own statement, with no transaction opened here. An
                    // exception leaves the loop before AcceptChanges, so every row keeps the state
                    // it had.
                    if (dataRow.RowState == DataRowState.Modified) updateCommand.ExecuteNonQuery();
                    if (dataRow.RowState == DataRowState.Deleted) deleteCommand.ExecuteNonQuery();
                }
            }

            // 接受数据表的更改
            dataTable.AcceptChanges();
        }

        /// <summary>
        /// 将数据表通过SQL更新入库
        /// </summary>
        /// <param name="ADataTable">要更新的数据表</param>
        /// <param name="TableName">表名</param>
        public DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            // 设置表名
            ADataTable.TableName = TableName;    //表名可以为空
            // The lock is per instance and only UpdateTable and UpdateTableNew take it, so it does
            // not serialize ExecuteSQL or other methods that use the same connection. The table
            // name is set before UpdateExec hands the table to MFCommandBuilder.
            try
            {
                // 对当前需要执行的过程上锁，确保同一时刻只有一个线程访问
                lock (currentLock)
                {
                    // 更新结果入库
                    UpdateExec(ADataTable);
                }
            }
            catch (Exception e)
            {
                // Rethrows the exception unchanged; the connection UpdateExec opened is not closed
                // here.
                throw e;
            }

            // 返回结果
            return ADataTable;
        }

        /// <summary>
        /// 将数据表通过DataAdapter更新入库
        /// </summary>
        public DataTable UpdateTableNew(DataTable ADataTable, string TableName)
        {
            // 表名只允许标识符（可带架构名），防止SQL注入
            if (!string.IsNullOrEmpty(TableName)
                && !Regex.IsMatch(TableName, @"^[A-Za-z_][A-Za-z0-9_$#]*(\.[A-Za-z_][A-Za-z0-9_$#]*)?$"))
                throw new ArgumentException("Invalid table name.", "TableName");

            // The connection is not opened here. DataAdapter.Update opens a closed connection and
            // closes it again when it finishes.
            OracleConnection dbConnection = (OracleConnection)GetConnection(false);
            OracleDataAdapter DataAdapter = new OracleDataAdapter();
            // The name check lets "HR.EMPLOYEES" through but rejects anything containing spaces,
            // semicolons or quotes; a null or empty name skips the check. "Where 1=2" returns no
            // rows but still gives the schema OracleCommandBuilder needs to build insert, update
            // and delete commands.
            OracleCommand getCommand = new OracleCommand(string.Format("select * from {0} Where 1=2 ", TableName), dbConnection);
            DataAdapter.SelectCommand = getCommand;
            // The builder generates update and delete commands only when the selected table has a
            // primary key or unique column.
            OracleCommandBuilder myCommandBuilder = new OracleCommandBuilder(DataAdapter);
            try
            {
                // 对当前需要执行的过程上锁，确保同一时刻只有一个线程访问
                lock (currentLock)
                {
                    // 更新结果入库，DataAdapter 会提交更改
                    DataAdapter.Update(ADataTable);
                }
            }
            catch (Exception e)
            {
                // On failure the shared connection is closed before rethrowing, even if the caller
                // opened it.
                dbConnection.Close();
                throw e;
            }

            // 返回更改后的DataTable
            return ADataTable;
        }

        /// <summary>
        /// Opens the given connection if needed and begins a transaction on it. Pass Connection
        /// when the transaction is meant for ExecuteSQL or ExecuteScalar, because their commands
        /// run on the shared connection.
        /// </summary>
        public IDbTransaction GetTransaction(IDbConnection Connection)
        {
            if (Connection.State != ConnectionState.Open)
                Connection.Open();
            // 开始事务
            OracleTransaction transaction = (OracleTransaction)Connection.BeginTransaction();
            // 返回事务
            return transaction;
        }

        /// <summary>
        /// Does nothing when InfoMessage has no subscribers. Otherwise it wraps the message in one
        /// MFDBError carrying the code, source and text, and passes the original sender through.
        /// </summary>
        private void OracleInfoMessageEventHandler(object sender, OracleInfoMessageEventArgs e)
        {
            if (InfoMessage != null)
            {
                MFDBInfoMessageEventArgs mfeventargs = new MFDBInfoMessageEventArgs();
                MFDBError mfDBError = new MFDBError();
                mfDBError.Number = e.Code;
                mfDBError.Source = e.Source;
                mfDBError.Message = e.Message;
                mfeventargs.DBErrors.Add(mfDBError);

                InfoMessage(sender, mfeventargs);
            }
        }
    }
}
