/*
 * Declares database access in terms of the System.Data interfaces, so callers hold IDbConnection,
 * IDbCommand, IDataReader, IDbDataAdapter and IDataParameter rather than one provider's classes. A
 * caller can run a statement for an int result, get commands, readers, adapters or filled
 * DataSets, build parameters, and hand a changed DataTable with its table name to UpdateTable.
 * Within each group the overloads differ only in which of command type, parameters, timeout and
 * transaction flag the caller supplies.
 */
using System.Data;

namespace OBTARIX.Data.SupplyInterface
{
    /// <summary>
    /// 数据操作接口: 连接, 命令, 执行, 读取, 适配器, 数据集, 参数
    /// </summary>
    public interface IDataHelper
    {
        IDbConnection Connection { get; set; }
        string ConnectionString { get; set; }

        DataTable UpdateTable(DataTable ADataTable, string TableName);

        int ExecuteSQL(string SQL);
        int ExecuteSQL(string SQL, CommandType ACommandType, int CommandTimeOut);
        int ExecuteSQL(string SQL, CommandType ACommandType, int CommandTimeOut, bool AutoTransaction);
        int ExecuteSQL(string SQL, IDataParameter[] AParameters);
        int ExecuteSQL(string SQL, CommandType ACommandType, IDataParameter[] AParameters, int CommandTimeOut);
        int ExecuteSQL(string SQL, CommandType ACommandType, IDataParameter[] AParameters, int CommandTimeOut, bool AutoTransaction);

        IDbCommand GetCommand(bool open);
        IDbCommand GetCommand(string SQL, bool open);
        IDbCommand GetCommand(string SQL, bool open, IDataParameter[] AParameters);
        IDbConnection GetConnection(bool open);
        string GetConnectionString();

        IDbDataAdapter GetDataAdapter();
        IDbDataAdapter GetDataAdapter(string SQL);
        IDbDataAdapter GetDataAdapter(string SQL, CommandType ACommandType);
        IDbDataAdapter GetDataAdapter(string SQL, IDataParameter[] AParameters);
        IDbDataAdapter GetDataAdapter(string SQL, IDataParameter[] AParameters, CommandType ACommandType);

        IDataReader GetDataReader(string SQL);
        IDataReader GetDataReader(string SQL, CommandType ACommandType);
        IDataReader GetDataReader(string SQL, IDataParameter[] AParameters);
        IDataReader GetDataReader(string SQL, IDataParameter[] AParameters, CommandType ACommandType);

        DataSet GetDataSet(string SQL);
        DataSet GetDataSet(string SQL, IDataParameter[] AParameters);
        DataSet GetDataSet(string SQL, CommandType ACommandType);
        DataSet GetDataSet(string SQL, IDataParameter[] AParameters, CommandType ACommandType);

        IDataParameter GetParameter();
        IDataParameter GetParameter(string parameterName, DbType dbType);
        IDataParameter GetParameter(string parameterName, object value);
        IDataParameter GetParameter(string parameterName, DbType dbType, int size);
    }
}
