/*
 * Wraps a data-access provider that is chosen at run time from configuration. The SupplyClass and
 * SupplyDllPath app settings name a type and the assembly file that holds it, and CreateDataSupply
 * loads that assembly and instantiates the type as an IDataSupply. A DataManager creates its
 * provider once in its constructor. Each interface member it implements then hands its call
 * unchanged to that provider, so connection, command, adapter, reader, dataset and parameter
 * behavior all come from the loaded type. Static fields read their settings from the application
 * configuration when the type is first used.
 */
using System;
using System.Data;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Data.OleDb;
using System.Data.OracleClient;
using OBTARIX.Data.SupplyInterface;



namespace OBTARIX.Data.Manager
{
    /// <summary>
    /// 数据管理器
    /// </summary>
    public class DataManager : OBTARIX.Data.SupplyInterface.IDataSupply
    {
        /// <summary>
        /// 获取数据库连接字符串
        /// </summary>
        public static readonly string ConnectString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
        /// <summary>
        /// 数据供应类完整名称，nameSpace.className
        /// </summary>
        public static readonly string SupplyClass = ConfigurationManager.AppSettings["SupplyClass"];
        /// <summary>
        /// 数据供应类dll文件相对路径
        /// </summary>
        public static readonly string SupplyDllRelativePath = ConfigurationManager.AppSettings["SupplyDllPath"];
        /// <summary>
        /// 对象池中主DataManager实例的Key值
        /// </summary>
        public static readonly string MainDataManagerKeyString = "MainDataManager";

        /// <summary>
        /// IDataSupply接口变量，存储当前活动的数据操作类
        /// </summary>
        private IDataSupply FDataSupply;
        /// <summary>
        /// Absolute path of the provider assembly, rewritten by every CreateDataSupply call; as a
        /// static field it is shared by all instances.
        /// </summary>
        public static string SupplyDllRealPath;

        /// <summary>
        /// 构造函数，使用默认的ConfigurationSettings配置信息
        /// </summary>
        public DataManager()
        {
            // Each DataManager loads and instantiates its own provider here. The first use of the
            // type also runs the static field reads, and a missing "ConnectionString" entry makes
            // the indexer return null, so type initialization throws TypeInitializationException.
            FDataSupply = CreateDataSupply();
        }

        /// <summary>
        /// 构造函数，使用指定的连接字符串
        /// </summary>
        /// <param name="AConnectionString">指定的连接字符串</param>
        public DataManager(string AConnectionString)
            : this()
        {
            // This runs after this() has created the provider, so the given string replaces
            // whatever connection string the provider set for itself; with a null provider this
            // line throws NullReferenceException.
            FDataSupply.ConnectionString = AConnectionString;
        }

        /// <summary>
        /// 创建一个数据访问类的实例
        /// </summary>
        /// <returns></returns>
        public static IDataSupply CreateDataSupply()
        {
            // Assembly.LoadFile needs an absolute path: a relative SupplyDllPath is joined to
            // RelativeSearchPath (bin under ASP.NET) or else to the application's BaseDirectory.
            string basePath = String.IsNullOrEmpty(AppDomain.CurrentDomain.RelativeSearchPath)
                ? AppDomain.CurrentDomain.BaseDirectory : AppDomain.CurrentDomain.RelativeSearchPath;
            // The trailing backslash lets plain concatenation form a file path, e.g. a base of
            // D:\app\bin and a setting of Supply.dll give D:\app\bin\Supply.dll.
            if (!basePath.EndsWith("\\")) basePath = basePath + "\\";
            // A value that contains a colon or that Path.IsPathRooted accepts is used unchanged,
            // and anything else is resolved against basePath; a missing SupplyDllPath setting is
            // null and throws here.
            SupplyDllRealPath = SupplyDllRelativePath.Contains(":") || System.IO.Path.IsPathRooted(SupplyDllRelativePath)
                ? SupplyDllRelativePath : basePath + SupplyDllRelativePath;
            // LoadFile throws if the file is absent. CreateInstance uses the type's public
            // parameterless constructor and returns null when no type has that full name. A type
            // that does not implement IDataSupply fails the cast with InvalidCastException.
            IDataSupply Result = (IDataSupply)Assembly.LoadFile(SupplyDllRealPath).CreateInstance(SupplyClass);
            return Result;
        }
        /// <summary>
        /// 获取数据库类型
        /// </summary>
        /// <returns>默认返回DBSQL</returns>
        public static DataBaseType GetDataBaseType()
        {
            // Enum.Parse is case-sensitive here, so the setting must spell a member exactly, such
            // as DBOracel. An unknown name throws ArgumentException, and a missing or empty
            // setting falls back to DBSQL.
            string DBType = ConfigurationManager.AppSettings["DataBaseType"];
            if (!String.IsNullOrEmpty(DBType))
                return (DataBaseType)Enum.Parse(typeof(DataBaseType), DBType);
            else
                return DataBaseType.DBSQL;
        }


        #region IDataSupply 成员

        public string GetStaticConnectString()
        {
            // This member and each one below pass their arguments straight to the loaded provider
            // and return its result, adding no checks or handling of their own.
            return DataSupply.GetStaticConnectString();
        }

        public IDbTransaction GetTransaction(IDbConnection Connection)
        {
            return DataSupply.GetTransaction(Connection);
        }

        #endregion

        #region IDataHelper 成员

        /// <summary>
        /// Reads and writes both go to the provider's Connection property, and DataManager keeps no
        /// copy of its own.
        /// </summary>
        public IDbConnection Connection
        {
            get
            {
                return DataSupply.Connection;
            }
            set
            {
                DataSupply.Connection=value;
            }
        }

        public string ConnectionString
        {
            get
            {
                return DataSupply.ConnectionString;
            }
            set
            {
                DataSupply.ConnectionString=value;
            }
        }

        /// <summary>
        /// Returns the provider created in the constructor, which is null when SupplyClass named no
        /// type in the loaded assembly.
        /// </summary>
        public IDataSupply DataSupply
        {
            get { return FDataSupply; }
        }

        public DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            return DataSupply.UpdateTable(ADataTable, TableName);
        }

        public int ExecuteSQL(string SQL)
        {
            return DataSupply.ExecuteSQL(SQL);
        }

        public int ExecuteSQL(string SQL, CommandType ACommandType, int CommandTimeOut)
        {
            return DataSupply.ExecuteSQL(SQL, ACommandType, CommandTimeOut);
        }

        public int ExecuteSQL(string SQL, CommandType ACommandType, int CommandTimeOut, bool AutoTransaction)
        {            
            return DataSupply.ExecuteSQL(SQL, ACommandType, CommandTimeOut, AutoTransaction);
        }

        public int ExecuteSQL(string SQL, IDataParameter[] AParameters)
        {           
            return DataSupply.ExecuteSQL(SQL, AParameters);
        }

        public int ExecuteSQL(string SQL, CommandType ACommandType, IDataParameter[] AParameters, int CommandTimeOut)
        {
            return DataSupply.ExecuteSQL(SQL, ACommandType, AParameters, CommandTimeOut);
        }

        public int ExecuteSQL(string SQL, CommandType ACommandType, IDataParameter[] AParameters, int CommandTimeOut, bool AutoTransaction)
        {
            return DataSupply.ExecuteSQL(SQL, ACommandType, AParameters, CommandTimeOut, AutoTransaction);
        }

        public IDbCommand GetCommand(bool open)
        {
            return DataSupply.GetCommand(open);
        }

        public IDbCommand GetCommand(string SQL, bool open)
        {
            return DataSupply.GetCommand(SQL,open);
        }

        public IDbCommand GetCommand(string SQL, bool open, IDataParameter[] AParameters)
        {
            return DataSupply.GetCommand(SQL, open, AParameters);
        }

        public IDbConnection GetConnection(bool open)
        {
            return DataSupply.GetConnection(open);
        }

        public string GetConnectionString()
        {
            return DataSupply.GetConnectionString();
        }

        public IDbDataAdapter GetDataAdapter()
        {
            return DataSupply.GetDataAdapter();
        }

        public IDbDataAdapter GetDataAdapter(string SQL)
        {
            return DataSupply.GetDataAdapter(SQL);
        }

        public IDbDataAdapter GetDataAdapter(string SQL, CommandType ACommandType)
        {
            return DataSupply.GetDataAdapter(SQL,ACommandType);
        }
        public IDbDataAdapter GetDataAdapter(string SQL, IDataParameter[] AParameters)
        {
            return DataSupply.GetDataAdapter(SQL, AParameters);
        }
        public IDbDataAdapter GetDataAdapter(string SQL, IDataParameter[] AParameters, CommandType ACommandType)
        {
            return DataSupply.GetDataAdapter(SQL, AParameters, ACommandType);
        }

        public IDataReader GetDataReader(string SQL)
        {
            return DataSupply.GetDataReader(SQL);
        }

        public IDataReader GetDataReader(string SQL, CommandType ACommandType)
        {
            return DataSupply.GetDataReader(SQL, ACommandType);
        }

        public IDataReader GetDataReader(string SQL, IDataParameter[] AParameters)
        {
            return DataSupply.GetDataReader(SQL, AParameters);
        }

        public IDataReader GetDataReader(string SQL, IDataParameter[] AParameters, CommandType ACommandType)
        {
            return DataSupply.GetDataReader(SQL, AParameters, ACommandType);
        }

        public DataSet GetDataSet(string SQL)
        {
            return DataSupply.GetDataSet(SQL);
        }

        public DataSet GetDataSet(string SQL, IDataParameter[] AParameters)
        {
            return DataSupply.GetDataSet(SQL, AParameters);
        }

        public DataSet GetDataSet(string SQL, CommandType ACommandType)
        {
            return DataSupply.GetDataSet(SQL, ACommandType);
        }

        public DataSet GetDataSet(string SQL, IDataParameter[] AParameters, CommandType ACommandType)
        {
            return DataSupply.GetDataSet(SQL, AParameters, ACommandType);
        }

        public IDataParameter GetParameter()
        {
            return DataSupply.GetParameter();
        }

        public IDataParameter GetParameter(string parameterName, DbType dbType)
        {
            return DataSupply.GetParameter(parameterName, dbType);
        }

        public IDataParameter GetParameter(string parameterName, object value)
        {
            return DataSupply.GetParameter(parameterName, value);
        }

        public IDataParameter GetParameter(string parameterName, DbType dbType, int size)
        {
            return DataSupply.GetParameter(parameterName, dbType, size);
        }

        #endregion
    }

}
