/*
 * Contract for a database provider: connection settings with default timeouts and auto-close,
 * connection opening and closing, parameter factories, command execution and DataTable updating,
 * plus an InfoMessage event. Execution methods take the SQL, command type, parameters and timeout
 * per call; ExecuteSQL and ExecuteScalar also take a transaction and an autoClose flag, GetDataSet
 * only autoClose.
 */
using System;
using System.Data;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 每个数据供应器(MySQL, Oracle, SQLite)实现的接口, MFDataManager通过它转发所有调用.
    /// </summary>
    public interface IDataSupply
    {
        event MFDBInfoMessageEventHandler InfoMessage;

        /// <summary>
        /// Mirror the two prefix properties of MFCommandBuilder.
        /// </summary>
        string ParameterKey { get; set; }
        string OriginalKey { get; set; }
        int DefaultConnectionTimeOut { get; set; }
        int DefaultCommandTimeOut { get; set; }
        bool DefaultAutoClose { get; set; }
        string ConnectionString { get; set; }
        IDbConnection Connection { get; set; }

        MFDataBaseInfo GetDataBaseInfo();
        void CheckedOpen();
        void Close();
        IDbConnection GetNewConnection(string connectionString, bool open);
        IDbConnection GetConnection(bool open);

        /// <summary>
        /// The GetParameter overloads add, in turn, name and DbType, then size, then source column.
        /// </summary>
        IDataParameter GetParameter();
        IDataParameter GetParameter(string parameterName, DbType dbType);
        IDataParameter GetParameter(string parameterName, DbType dbType, int size);
        IDataParameter GetParameter(string parameterName, DbType dbType, int size, string sourceColumn);

        IDbCommand GetCommand(string sql, bool open, IDataParameter[] dataParameters, int commandTimeOut);
        int ExecuteSQL(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, IDbTransaction dbTransaction, bool autoClose);
        object ExecuteScalar(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, IDbTransaction dbTransaction, bool autoClose);
        IDataReader GetDataReader(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut);
        /// <summary>
        /// One GetDataAdapter overload takes a ready command, the other the same inputs as
        /// GetDataReader.
        /// </summary>
        IDbDataAdapter GetDataAdapter(IDbCommand command);
        IDbDataAdapter GetDataAdapter(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut);
        DataSet GetDataSet(string sql, CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut, bool autoClose);
        DataTable UpdateTable(DataTable ADataTable, string TableName);
        IDbTransaction GetTransaction(IDbConnection Connection);
    }
}
