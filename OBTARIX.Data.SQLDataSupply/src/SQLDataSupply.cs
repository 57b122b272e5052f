/*
 * Provides SQL Server data access for IDataSupply: connections, commands, non-query execution,
 * readers, adapters, DataSets, table updates and parameters, all built on System.Data.SqlClient.
 * Command-based methods get a new SqlConnection from GetConnection on each call, built from
 * ConnectionString, which falls back to the "ConnectionString" entry in the application config.
 * The ExecuteSQL overloads funnel into three bodies that open, optionally wrap in a transaction,
 * execute and close in finally. GetDataReader leaves the connection open until the reader is
 * closed. The adapter methods pass only the string and let the adapter open and close its own
 * connection.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Configuration;

using OBTARIX.Data.SupplyInterface;

namespace OBTARIX.Data.SQLDataSupply
{
    public class SQLDataSupply :IDataSupply
    {
        /// <summary>
        /// Each call creates a separate connection, and the caller owns it; with open false it is
        /// returned closed.
        /// </summary>
        public  IDbConnection GetConnection(bool open)
        {
            SqlConnection con= new SqlConnection(ConnectionString);
            if (open) con.Open();
            return con;
        }

        /// <summary>
        /// In seconds, as SqlCommand.CommandTimeout expects; used by the overloads that take no
        /// timeout.
        /// </summary>
        private const int DefaultCommandTimeOut = 30;
        /// <summary>
        /// Null until Connection is first read.
        /// </summary>
        private IDbConnection FConnection;
        /// <summary>
        /// Null means ConnectionString reads the config entry instead.
        /// </summary>
        private string FConnectionString;

        /// <summary>
        /// 连接字符串, 未指定时取app.config中的ConnectionString
        /// </summary>
        public  string ConnectionString
        {
            // While nothing has been assigned, every read goes back to the config; assigning null
            // restores that fallback.
            get { return FConnectionString ?? GetConnectString(); }
            set { FConnectionString = value; }
        }

        public  IDbConnection Connection
        {
            get
            {
                // Created closed on first read and cached, so later reads return the same instance
                // until the setter replaces it; the command methods here build their own
                // connections through GetConnection instead.
                if (FConnection == null) FConnection = GetConnection(false);
                return FConnection;
            }
            set { FConnection = value; }
        }

        public  string GetConnectionString()
        {
            return ConnectionString;
        }

        /// <summary>
        /// Reads the config even when ConnectionString was assigned explicitly.
        /// </summary>
        public  string GetStaticConnectString()
        {
            return GetConnectString();
        }

        public  IDbCommand GetCommand(bool open)
        {
            // Command text is empty, so the caller must set CommandText before executing.
            return GetCommand(String.Empty, open);
        }

        public  IDbCommand GetCommand(string SQL, bool open)
        {
            SqlCommand cmd = new  SqlCommand(SQL,(SqlConnection)GetConnection(open));
            return cmd;
        }

        /// <summary>
        /// CommandType is fixed to Text here; the overloads taking ACommandType change it
        /// afterwards.
        /// </summary>
        public  IDbCommand GetCommand(string SQL, bool open, IDataParameter[] AParameter)
        {
            SqlCommand cmd = new SqlCommand();
            cmd.CommandText = SQL;
            cmd.CommandType = CommandType.Text;
            cmd.Connection = (SqlConnection)GetConnection(open);

            // AParameter must be non-null and hold SqlParameter objects, or the loop throws; a
            // SqlParameter can sit in only one command's collection at a time, so passing the same
            // objects to a second call while the first command still holds them throws.
            foreach (SqlParameter parm in AParameter)
                cmd.Parameters.Add(parm);
            return cmd;
        }

        public  string GetConnectString()
        {
            // If no entry named "ConnectionString" exists, settings is null and the next line
            // throws NullReferenceException.
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["ConnectionString"];
            return settings.ConnectionString;
        }

        /// <summary>
        /// Returns the affected row count from ExecuteNonQuery, which is -1 for statements other
        /// than INSERT, UPDATE and DELETE.
        /// </summary>
        public  int ExecuteSQL(string SQL, int CommandTimeOut)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true);
            // BeginTransaction needs an open connection, which is why GetCommand was asked for one
            // with open true.
            SqlTransaction tran = cmd.Connection.BeginTransaction();
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = CommandTimeOut;
                // A command on a connection with a pending local transaction must be enlisted in
                // it, or ExecuteNonQuery throws InvalidOperationException.
                cmd.Transaction = tran;
                int AffectedRow = cmd.ExecuteNonQuery();
                tran.Commit();
                return AffectedRow;
            }
            catch (SqlException e)
            {
                // Only SqlException reaches this explicit rollback; for other exceptions,
                // disposing the uncommitted transaction in finally rolls it back.
                tran.Rollback();
                throw e;
            }
            finally
            {
                // The transaction is disposed before the connection is closed, and the connection
                // is closed whether execution succeeded or failed.
                tran.Dispose();
                cmd.Connection.Close();
                cmd.Connection.Dispose();
                cmd.Dispose();
            }               
        }

        public  int ExecuteSQL(string SQL, IDataParameter[] AParameter, int CommandTimeOut)
        {
            // Same flow as the text-only form, with AParameter attached by GetCommand.
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true, AParameter);
            SqlTransaction tran = cmd.Connection.BeginTransaction();
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = CommandTimeOut;
                cmd.Transaction = tran;
                int AffectedRow = cmd.ExecuteNonQuery();
                tran.Commit();
                return AffectedRow;
            }
            catch (SqlException e)
            {
                tran.Rollback();
                throw e;
            }
            finally
            {
                tran.Dispose();
                cmd.Connection.Close();
                cmd.Connection.Dispose();
                cmd.Dispose();
            }  
        }

        public  int ExecuteSQL(string SQL)
        {
            // For example, a call with only SQL runs with a 30 second timeout inside its own
            // transaction.
            return ExecuteSQL(SQL, DefaultCommandTimeOut);
        }

        public  int ExecuteSQL(string SQL, IDataParameter[] AParameter)
        {
            return ExecuteSQL(SQL, AParameter, DefaultCommandTimeOut);
        }

        public  int ExecuteSQL(string SQL, CommandType ACommandType, int CommandTimeOut)
        {
            // An empty array stands in for "no parameters" because GetCommand iterates the array
            // and cannot take null.
            return ExecuteSQL(SQL, ACommandType, new IDataParameter[0], CommandTimeOut, true);
        }

        public  int ExecuteSQL(string SQL, CommandType ACommandType, int CommandTimeOut, bool AutoTransaction)
        {
            return ExecuteSQL(SQL, ACommandType, new IDataParameter[0], CommandTimeOut, AutoTransaction);
        }

        public  int ExecuteSQL(string SQL, CommandType ACommandType, IDataParameter[] AParameter, int CommandTimeOut)
        {
            return ExecuteSQL(SQL, ACommandType, AParameter, CommandTimeOut, true);
        }

        /// <summary>
        /// With ACommandType StoredProcedure, SQL is the procedure name and AParameter its
        /// arguments; with AutoTransaction false, no transaction is opened and cmd.Transaction
        /// stays null.
        /// </summary>
        public  int ExecuteSQL(string SQL, CommandType ACommandType, IDataParameter[] AParameter, int CommandTimeOut, bool AutoTransaction)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true, AParameter);
            SqlTransaction tran = AutoTransaction ? cmd.Connection.BeginTransaction() : null;
            try
            {
                cmd.CommandType = ACommandType;
                cmd.CommandTimeout = CommandTimeOut;
                cmd.Transaction = tran;
                int AffectedRow = cmd.ExecuteNonQuery();
                if (tran != null) tran.Commit();
                return AffectedRow;
            }
            catch (SqlException e)
            {
                if (tran != null) tran.Rollback();
                throw e;
            }
            finally
            {
                if (tran != null) tran.Dispose();
                cmd.Connection.Close();
                cmd.Connection.Dispose();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// CloseConnection ties the connection's lifetime to the reader, so the caller must close
        /// or dispose the reader to release the connection.
        /// </summary>
        public  IDataReader GetDataReader(string SQL)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true);
            SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            return dr;
        }
        
        public  IDataReader GetDataReader(string SQL, IDataParameter[] AParameter)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true, AParameter);
            SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            
            return dr;
        }

        public  IDataReader GetDataReader(string SQL, CommandType ACommandType)
        {
            return GetDataReader(SQL, new IDataParameter[0], ACommandType);
        }

        public  IDataReader GetDataReader(string SQL, IDataParameter[] AParameter, CommandType ACommandType)
        {
            SqlCommand cmd = (SqlCommand)GetCommand(SQL, true, AParameter);
            // Set after GetCommand, overriding the Text it assigned.
            cmd.CommandType = ACommandType;
            SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            return dr;
        }

        public  IDbDataAdapter GetDataAdapter()
        {
            // The adapter has no commands; the caller must assign at least SelectCommand before
            // Fill.
            IDbDataAdapter adapter = new SqlDataAdapter();

            return adapter;
        }

        public  IDbDataAdapter GetDataAdapter(string SQL)    
        {
            // The adapter creates its own connection from the string; Fill opens it and closes it
            // again if it found it closed.
            IDbDataAdapter adapter = new SqlDataAdapter(SQL,ConnectionString);

            return adapter;
        }

        public  IDbDataAdapter GetDataAdapter(string SQL,IDataParameter[] AParameter)
        {
            IDbDataAdapter adapter = new SqlDataAdapter(SQL, ConnectionString);
            // Unlike GetCommand, null is accepted here and means no parameters.
            if (AParameter != null)
                foreach (SqlParameter parm in AParameter)
                    adapter.SelectCommand.Parameters.Add(parm);

            return adapter;
        }

        public  IDbDataAdapter GetDataAdapter(string SQL, CommandType ACommandType)
        {
            return GetDataAdapter(SQL, null, ACommandType);
        }

        public  IDbDataAdapter GetDataAdapter(string SQL, IDataParameter[] AParameter, CommandType ACommandType)
        {
            IDbDataAdapter adapter = GetDataAdapter(SQL, AParameter);
            // Overrides the Text type the string-based adapter constructor gives its
            // SelectCommand.
            adapter.SelectCommand.CommandType = ACommandType;

            return adapter;
        }
       
        public  DataSet GetDataSet(string SQL)
        {
            DataSet ds = new DataSet();
            try
            {
                IDbDataAdapter adapter = GetDataAdapter(SQL);
                // Fill adds one DataTable per result set, named Table, Table1 and so on.
                adapter.Fill(ds);
            }
            catch (Exception e)
            {
                throw e;
            }

            return ds;
        }
        
        public  DataSet GetDataSet(string SQL, IDataParameter[] AParameter)
        {
            DataSet ds = new DataSet();
            try
            {
                IDbDataAdapter adapter = GetDataAdapter(SQL,AParameter);
                adapter.Fill(ds);
            }
            catch (Exception e)
            {
                throw e;
            }

            return ds;
        }

        public  DataSet GetDataSet(string SQL, CommandType ACommandType)
        {
            return GetDataSet(SQL, null, ACommandType);
        }

        public  DataSet GetDataSet(string SQL, IDataParameter[] AParameter, CommandType ACommandType)
        {
            DataSet ds = new DataSet();
            IDbDataAdapter adapter = GetDataAdapter(SQL, AParameter, ACommandType);
            adapter.Fill(ds);

            return ds;
        }

        /// <summary>
        /// SqlCommandBuilder derives INSERT, UPDATE and DELETE commands from the select on
        /// TableName, so the table needs a primary key or unique column for updates and deletes.
        /// Update sends each changed row according to its RowState and accepts the rows it applied.
        /// The same DataTable instance is returned.
        /// </summary>
        public  DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            // Left closed; adapter.Update opens and closes it as needed.
            SqlConnection connection= (SqlConnection)GetConnection(false);
            SqlDataAdapter adapter = new SqlDataAdapter();
            SqlCommand selectCommand = new SqlCommand("select  *  from  " + TableName, connection);
            adapter.SelectCommand = selectCommand;
            SqlCommandBuilder cbuilder = new SqlCommandBuilder(adapter);

            try
            {
                // Serialises concurrent UpdateTable calls on the same SQLDataSupply instance.
                lock (this)
                {
                    adapter.Update(ADataTable);
                }
            }
            catch (Exception e)
            {
                connection.Close();
                throw e;
            }

            return ADataTable;
        }

        public  IDbTransaction GetTransaction(IDbConnection Connection)
        {
            // Connection must already be open; the caller commits or rolls back and assigns the
            // transaction to its commands.
            SqlTransaction tran =(SqlTransaction)Connection.BeginTransaction();
            return tran;
        }

        public  IDataParameter GetParameter()
        {
            return new SqlParameter();
        }

        public  IDataParameter GetParameter(string parameterName, DbType dbType)
        {
            SqlParameter parm = new SqlParameter();
            parm.ParameterName = parameterName;
            // Setting DbType also sets the matching SqlDbType.
            parm.DbType = dbType;
            return parm;
        }

        public  IDataParameter GetParameter(string parameterName, object value)
        {
            // The SqlDbType is inferred from the runtime type of value.
            return new SqlParameter(parameterName, value);
        }

        public  IDataParameter GetParameter(string parameterName, DbType dbType, int size)
        {
            SqlParameter parm = (SqlParameter)GetParameter(parameterName, dbType);
            // Size limits variable-length values, for example 50 characters for a string
            // parameter.
            parm.Size = size;
            return parm;
        }
    }
}
