/*
 * Turns an entry in an XML provider configuration into a working IDataSupply and then passes every
 * data-access call through to it. Init reads the entry, and CreateDataSupply loads the configured
 * assembly from disk, creates the configured class by reflection and casts it to IDataSupply. It
 * also subscribes to the new object's InfoMessage so those events reach the manager's subscribers.
 * A constructor must finish before any other member is used, because every member reads
 * DataSupply. The short overloads fill in CommandType.Text, no parameters, no transaction, and the
 * supply's current DefaultCommandTimeOut and DefaultAutoClose.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using CALRIRO;
using CALRIRO.Core;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.Manager
{
    public class MFDataManager : CALRIRO.Data.SupplyInterface.IDataSupply
    {
        #region 构造函数和析构函数

        /// <summary>
        /// Connection string taken from the configuration entry, or from a constructor argument; it
        /// is copied onto the supply right after creation.
        /// </summary>
        private string FConnectString;
        /// <summary>
        /// The loaded supply that every member forwards to; it stays null only if a constructor
        /// throws.
        /// </summary>
        private IDataSupply FDataSupply;

        /// <summary>
        /// Shared by all instances and read on each Init call, so changing it only affects managers
        /// constructed afterwards.
        /// </summary>
        public static string XMLPath = "DataConfig.xml";

        public static readonly String MainDataManagerKeyString = "MainDataManager";

        /// <summary>
        /// Full type name passed to Assembly.CreateInstance, and the disk path handed to
        /// Assembly.LoadFile; both must be set before CreateDataSupply runs.
        /// </summary>
        private string SupplyClass = "";
        private string SupplyDllRealPath = "";
        /// <summary>
        /// Rebuilt by each Init call; the four-argument constructor never calls Init, so it leaves
        /// this null.
        /// </summary>
        public MFXmlConfigurations Configurations;

        #region IDataSupply 成员

        /// <summary>
        /// Like the other properties in this region, this reads and writes straight through to the
        /// supply and holds no value of its own.
        /// </summary>
        public int DefaultConnectionTimeOut
        {
            get { return DataSupply.DefaultConnectionTimeOut; }
            set { DataSupply.DefaultConnectionTimeOut = value; }
        }

        public int DefaultCommandTimeOut
        {
            get { return DataSupply.DefaultCommandTimeOut; }
            set { DataSupply.DefaultCommandTimeOut = value; }
        }

        public bool DefaultAutoClose
        {
            get { return DataSupply.DefaultAutoClose; }
            set { DataSupply.DefaultAutoClose = value; }
        }

        public string ParameterKey
        {
            get { return DataSupply.ParameterKey; }
            set { DataSupply.ParameterKey = value; }
        }

        public string OriginalKey
        {
            get { return DataSupply.OriginalKey; }
            set { DataSupply.OriginalKey = value; }
        }

        /// <summary>
        /// Picks one configuration entry and copies its connection string, class and DLL path into
        /// the fields that CreateDataSupply and the constructors read.
        /// </summary>
        public void Init(string sProvideName)
        {
            // A missing XML file gives an empty list rather than an exception, so the failure
            // shows up below as "no entry found".
            Configurations = new MFXmlConfigurations(MFPath.GetRealPath(XMLPath));
            try
            {
                MFXmlConfiguration Configuration;
                // Only string.Empty selects the default entry; a null name is passed on to
                // GetProvider unchanged.
                if (sProvideName != string.Empty)
                {
                    Configuration = Configurations.GetProvider(sProvideName);
                }
                else
                {
                    // The default entry is simply the one whose Name attribute is
                    // "DefaultProvider", matched without regard to case.
                    Configuration = Configurations.GetDefaultProvider();
                }

                // Thrown both for an unknown name and for a missing or empty XML file.
                if (Configuration == null)
                {
                    throw new Exception("ProvideName 默认配置不存在");
                }


                FConnectString = Configuration.ConnectString;
                SupplyClass = Configuration.SupplyClass;
                SupplyDllRealPath = MFPath.GetRealPath(Configuration.SupplyDllPath);

                // These checks only catch null values; an empty or wrong class name or path gets
                // through and fails later in CreateDataSupply.
                if (SupplyClass == null)
                {
                    throw new Exception("SupplyClass 配置不存在");
                }
                if (SupplyDllRealPath == null)
                {
                    throw new Exception("SupplyDllPath 配置不存在");
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
        }

        /// <summary>
        /// Same steps as the parameterless constructor, but for a named entry and without the null
        /// check on the created supply.
        /// </summary>
        public MFDataManager(string sProvideName, bool bUse)
        {
            Init(sProvideName);
            FDataSupply = CreateDataSupply();
            FDataSupply.ConnectionString = FConnectString;
        }

        /// <summary>
        /// Uses the "DefaultProvider" entry for the DLL, the class and the connection string.
        /// </summary>
        public MFDataManager()
        {
            Init(string.Empty);
            FDataSupply = CreateDataSupply();

            if (FDataSupply == null)
            {
                throw new Exception("Cann't load DataSupply,please check DataConfig.xml file.");
            }

            FDataSupply.ConnectionString = FConnectString;
        }
        /// <summary>
        /// Loads the supply from the default entry but replaces that entry's connection string with
        /// the one passed in. The order matters: Init would overwrite FConnectString, so the
        /// argument is stored after it.
        /// </summary>
        public MFDataManager(string sConnectionString)
        {
            Init(string.Empty);

            FDataSupply = CreateDataSupply();
            FConnectString = sConnectionString;

            FDataSupply.ConnectionString = FConnectString;
        }
        /// <summary>
        /// Skips the XML file entirely. The path is used exactly as given, without
        /// MFPath.GetRealPath, and Configurations remains null.
        /// </summary>
        public MFDataManager(string AConnectionString, string ASupplyDllPath, string ASupplyClass)
        {
            SupplyClass = ASupplyClass;
            SupplyDllRealPath = ASupplyDllPath;
            FDataSupply = CreateDataSupply();
            FConnectString = AConnectionString;
            FDataSupply.ConnectionString = FConnectString;
        }

        /// <summary>
        /// Each call loads the assembly and creates a new supply with its own InfoMessage
        /// subscription, but it does not replace FDataSupply; only the constructors store the
        /// result.
        /// </summary>
        public IDataSupply CreateDataSupply()
        {
            Assembly Asb;
            Object defObject;
            IDataSupply Result = null;
            try
            {
                // Checked first so that a wrong path gives a "Not found" message naming the path
                // instead of a load error.
                if (System.IO.File.Exists(SupplyDllRealPath) == false)
                {
                    throw new Exception(String.Format("Not found:{0}", SupplyDllRealPath));
                }
                Asb = Assembly.LoadFile(SupplyDllRealPath);
                // Assembly.CreateInstance returns null when the assembly has no type with this
                // name, so SupplyClass must include the namespace.
                defObject = Asb.CreateInstance(SupplyClass);
                if (defObject == null)
                {
                    throw new Exception(String.Format("Cann't  create instance:{0},please check DataConfig.xml file.", SupplyDllRealPath));
                }
                else
                {
                    // The cast throws InvalidCastException if the configured class does not
                    // implement IDataSupply.
                    Result = (IDataSupply)defObject;
                    // Forwards the supply's messages through DataSupply_InfoMessage, so callers
                    // can subscribe on the manager instead of the supply.
                    Result.InfoMessage += new MFDBInfoMessageEventHandler(DataSupply_InfoMessage);
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }

            return Result;
        }
        #endregion



        #endregion

        #region IDataSupply 成员


        public MFDataBaseInfo GetDataBaseInfo()
        {
            MFDataBaseInfo Result = DataSupply.GetDataBaseInfo();
            return Result;
        }

        public void CheckedOpen()
        {
            DataSupply.CheckedOpen();
        }

        public void Close()
        {
            DataSupply.Close();
        }


        public System.Data.IDbConnection GetNewConnection(string connectionString, bool open)
        {
            IDbConnection Result = DataSupply.GetNewConnection(connectionString, open);
            return Result;
        }

        public System.Data.IDbConnection GetConnection(bool open)
        {
            IDbConnection Result = DataSupply.GetConnection(open);
            return Result;
        }

        /// <summary>
        /// Returns the same value as the ConnectionString property getter.
        /// </summary>
        public string GetConnectionString()
        {
            string Result = DataSupply.ConnectionString;
            return Result;
        }

        public System.Data.IDbConnection Connection
        {
            get
            {
                IDbConnection Result = DataSupply.Connection;
                return Result;
            }
            set { DataSupply.Connection = value; }
        }

        public string ConnectionString
        {
            get
            {
                string Result = DataSupply.ConnectionString;
                return Result;
            }
            set { DataSupply.ConnectionString = value; }
        }

        /// <summary>
        /// Raised only through DataSupply_InfoMessage, which relays events from the supply.
        /// </summary>
        public event CALRIRO.Data.SupplyInterface.MFDBInfoMessageEventHandler InfoMessage;

        /// <summary>
        /// Passes the original sender, which is the supply and not this manager, along with the
        /// event args unchanged.
        /// </summary>
        private void DataSupply_InfoMessage(object sender, MFDBInfoMessageEventArgs e)
        {
            // Checked because the event is null when nobody has subscribed, and invoking it would
            // throw.
            if (InfoMessage != null)
                InfoMessage(sender, e);
        }

        #endregion//

        #region IDataSupply 成员

        public IDataSupply DataSupply
        {
            get { return FDataSupply; }
        }


        /// <summary>
        /// Arguments go to the supply in the order sql, command type, parameters, timeout,
        /// transaction, autoClose; each overload replaces the ones it omits with Text, null, the
        /// current defaults, or a null transaction.
        /// </summary>
        public int ExecuteSQL(string sql)
        {
            // DefaultCommandTimeOut and DefaultAutoClose are read from the supply on every call,
            // so changing them affects later calls right away.
            int Result = DataSupply.ExecuteSQL(sql, System.Data.CommandType.Text, null, this.DefaultCommandTimeOut, null, this.DefaultAutoClose);
            return Result;
        }

        public int ExecuteSQL(string sql, System.Data.CommandType commandType, int commandTimeOut)
        {
            int Result = DataSupply.ExecuteSQL(sql, commandType, null, commandTimeOut, null, this.DefaultAutoClose);
            return Result;
        }

        public int ExecuteSQL(string sql, System.Data.CommandType commandType, int commandTimeOut, System.Data.IDbTransaction dbTransaction)
        {
            int Result = DataSupply.ExecuteSQL(sql, commandType, null, commandTimeOut, dbTransaction, this.DefaultAutoClose);
            return Result;
        }

        public int ExecuteSQL(string sql, IDataParameter[] dataParameters)
        {
            int Result = DataSupply.ExecuteSQL(sql, System.Data.CommandType.Text, dataParameters, this.DefaultCommandTimeOut, null, this.DefaultAutoClose);
            return Result;
        }


        public int ExecuteSQL(string sql, System.Data.CommandType commandType, IDataParameter[] dataParameters, int CommandTimeOut)
        {
            int Result = DataSupply.ExecuteSQL(sql, commandType, dataParameters, CommandTimeOut, null, this.DefaultAutoClose);
            return Result;
        }

        public int ExecuteSQL(string sql, System.Data.CommandType commandType, IDataParameter[] dataParameters, int CommandTimeOut,
            System.Data.IDbTransaction dbTransaction, bool autoClose)
        {
            int Result = DataSupply.ExecuteSQL(sql, commandType, dataParameters, CommandTimeOut, dbTransaction, autoClose);
            return Result;
        }

        public int ExecuteSQL(string sql, System.Data.CommandType commandType, System.Data.IDbTransaction dbTransaction)
        {
            int Result = DataSupply.ExecuteSQL(sql, commandType, null, this.DefaultCommandTimeOut, dbTransaction, this.DefaultAutoClose);
            return Result;
        }

        public object ExecuteScalar(string sql)
        {
            object Result = DataSupply.ExecuteScalar(sql, System.Data.CommandType.Text, null, this.DefaultCommandTimeOut, null, this.DefaultAutoClose);
            return Result;
        }

        public object ExecuteScalar(string sql, System.Data.CommandType commandType, System.Data.IDataParameter[] dataParameters,
            int CommandTimeOut, System.Data.IDbTransaction dbTransaction, bool autoClose)
        {
            object Result = DataSupply.ExecuteScalar(sql, commandType, dataParameters, CommandTimeOut,
                dbTransaction, autoClose);
            return Result;
        }


        /// <summary>
        /// Uses String.Empty as the command text so the caller can set it later.
        /// </summary>
        public IDbCommand GetCommand(bool open)
        {
            IDbCommand Result = DataSupply.GetCommand(String.Empty, open, null, DefaultCommandTimeOut);
            return Result;
        }

        public IDbCommand GetCommand(string sql, bool open)
        {
            IDbCommand Result = DataSupply.GetCommand(sql, open, null, DefaultCommandTimeOut);
            return Result;
        }

        public IDbCommand GetCommand(string sql, bool open, IDataParameter[] dataParameters, int commandTimeOut)
        {
            IDbCommand Result = DataSupply.GetCommand(sql, open, dataParameters, commandTimeOut);
            return Result;
        }

        public IDbDataAdapter GetDataAdapter(IDbCommand command)
        {
            IDbDataAdapter Result = DataSupply.GetDataAdapter(command);
            return Result;
        }

        /// <summary>
        /// Passes a null command, so whatever the supply does with null decides the adapter's
        /// select command.
        /// </summary>
        public IDbDataAdapter GetDataAdapter()
        {
            IDbDataAdapter Result = DataSupply.GetDataAdapter(null);
            return Result;
        }

        /// <summary>
        /// Default overloads from here to GetDataReader follow the same pattern: whatever the
        /// caller leaves out becomes Text, null parameters and DefaultCommandTimeOut.
        /// </summary>
        public IDbDataAdapter GetDataAdapter(string sql)
        {
            IDbDataAdapter Result = DataSupply.GetDataAdapter(sql, System.Data.CommandType.Text, null, DefaultCommandTimeOut);
            return Result;
        }

        public IDbDataAdapter GetDataAdapter(string sql, System.Data.CommandType commandType)
        {
            IDbDataAdapter Result = DataSupply.GetDataAdapter(sql, commandType, null, DefaultCommandTimeOut);
            return Result;
        }

        public IDbDataAdapter GetDataAdapter(string sql, IDataParameter[] dataParameters)
        {
            IDbDataAdapter Result = DataSupply.GetDataAdapter(sql, System.Data.CommandType.Text, dataParameters, DefaultCommandTimeOut);
            return Result;
        }

        public IDbDataAdapter GetDataAdapter(string sql, System.Data.CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            IDbDataAdapter Result = DataSupply.GetDataAdapter(sql, commandType, dataParameters, commandTimeOut);
            return Result;
        }

        public IDataReader GetDataReader(string sql)
        {
            IDataReader Result = DataSupply.GetDataReader(sql, System.Data.CommandType.Text, null, DefaultCommandTimeOut);
            return Result;
        }

        public IDataReader GetDataReader(string sql, System.Data.CommandType commandType)
        {
            IDataReader Result = DataSupply.GetDataReader(sql, commandType, null, DefaultCommandTimeOut);
            return Result;
        }

        public IDataReader GetDataReader(string sql, IDataParameter[] dataParameters)
        {
            IDataReader Result = DataSupply.GetDataReader(sql, System.Data.CommandType.Text, dataParameters, DefaultCommandTimeOut);
            return Result;
        }

        public IDataReader GetDataReader(string sql, System.Data.CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut)
        {
            IDataReader Result = DataSupply.GetDataReader(sql, commandType, dataParameters, commandTimeOut);
            return Result;
        }


        #region GetDataSet by default values

        /// <summary>
        /// Overloads in this region always use DefaultAutoClose; only the full overload below lets
        /// the caller choose autoClose.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            DataSet Result = DataSupply.GetDataSet(sql, CommandType.Text, null, DefaultCommandTimeOut, DefaultAutoClose);
            return Result;
        }

        public DataSet GetDataSet(string sql, IDataParameter[] dataParameters)
        {
            DataSet Result = DataSupply.GetDataSet(sql, CommandType.Text, dataParameters, DefaultCommandTimeOut, DefaultAutoClose);
            return Result;
        }

        public DataSet GetDataSet(string sql, System.Data.CommandType commandType)
        {
            DataSet Result = DataSupply.GetDataSet(sql, commandType, null, DefaultCommandTimeOut, DefaultAutoClose);
            return Result;
        }

        public DataSet GetDataSet(string sql, System.Data.CommandType commandType, IDataParameter[] dataParameters)
        {
            DataSet Result = DataSupply.GetDataSet(sql, commandType, dataParameters, DefaultCommandTimeOut, DefaultAutoClose);
            return Result;
        }
        #endregion


        public DataSet GetDataSet(string sql, System.Data.CommandType commandType, IDataParameter[] dataParameters, int commandTimeOut,
            bool autoClose)
        {
            DataSet Result = DataSupply.GetDataSet(sql, commandType, dataParameters, commandTimeOut, autoClose);
            return Result;
        }

        /// <summary>
        /// The supply decides how rows are written back; the manager returns its result unchanged.
        /// </summary>
        public DataTable UpdateTable(DataTable ADataTable, string TableName)
        {
            DataTable Result = DataSupply.UpdateTable(ADataTable, TableName);
            return Result;
        }

        public System.Data.IDataParameter GetParameter()
        {
            IDataParameter Result = DataSupply.GetParameter();
            return Result;
        }

        public System.Data.IDataParameter GetParameter(string parameterName, System.Data.DbType dbType)
        {
            IDataParameter Result = DataSupply.GetParameter(parameterName, dbType);
            return Result;
        }

        public System.Data.IDataParameter GetParameter(string parameterName, System.Data.DbType dbType, int size)
        {
            IDataParameter Result = DataSupply.GetParameter(parameterName, dbType, size);
            return Result;
        }

        public System.Data.IDataParameter GetParameter(string parameterName, System.Data.DbType dbType, int size, string sourceColumn)
        {
            IDataParameter Result = DataSupply.GetParameter(parameterName, dbType, size, sourceColumn);
            return Result;
        }

        /// <summary>
        /// Whatever connection is passed in goes to the supply, which may be different from the
        /// manager's own Connection.
        /// </summary>
        public System.Data.IDbTransaction GetTransaction(System.Data.IDbConnection Connection)
        {
            IDbTransaction Result = DataSupply.GetTransaction(Connection);
            return Result;
        }
        #endregion



    }
}
