/*
 * Builds a data-access facade from ServiceConfig.xml. A constructor loads the configuration and
 * picks either the named provider entry or the entry named DefaultProvider. From that entry it
 * takes SupplyClass and the resolved SupplyDllPath, creates the IDataService by reflection, and
 * calls its Init. The order matters: CreateDataService reads the properties that Init fills in,
 * and the service is initialised before any query method forwards to it. ReLoadProvider repeats
 * the last two steps for another entry of the configuration already loaded.
 */
using System;
using System.Data;
using CALRIRO.Data.SupplyInterface;
using CALRIRO.Core;

namespace CALRIRO.Data.ORMapping
{
    public class MFDataAdapter
    {
        #region Variable

        public const string cXMLPath = "ServiceConfig.xml";
        public IDataService DataService = null;
        private string supplyClass;
        private string providerName;
        private string supplyDllRealPath;
        /// <summary>
        /// Filled by Init. It is read once per adapter, and ReLoadProvider uses it without reading
        /// the file again.
        /// </summary>
        public MFDataServiceConfigurations Configurations = null;
        #endregion

        #region Property

        /// <summary>
        /// 实例化供应器
        /// </summary>
        public string SupplyClass
        {
            get
            {
                return supplyClass;
            }
            set
            {
                supplyClass = value;
            }
        }

        /// <summary>
        /// 配置名称
        /// </summary>
        public string ProviderName
        {
            get
            {
                return providerName;
            }
            set
            {
                providerName = value;
            }
        }

        /// <summary>
        /// 供应商实际路径
        /// </summary>
        public string SupplyDllRealPath
        {
            get
            {
                return supplyDllRealPath;
            }
            set
            {
                supplyDllRealPath = value;
            }
        }

        #endregion

        #region Init

        private bool Init()
        {
            return Init(string.Empty);
        }
        
        private bool Init(string providerName)
        {
            // A missing file gives an empty configuration list, so the lookup below finds nothing
            // and Init throws.
            Configurations = new MFDataServiceConfigurations(CALRIRO.Core.MFPath.GetRealPath(cXMLPath));
            ProviderName = providerName;
            try
            {
                MFDataServiceConfiguration dataServiceConfiguration = null;
                // Only an empty string selects the default entry. A null name goes to
                // GetProvider(null), which matches no entry because every stored Name comes from
                // an attribute value, so Init throws.
                if(providerName != string.Empty)
                {
                    dataServiceConfiguration = Configurations.GetProvider(providerName);
                }
                else
                {
                    dataServiceConfiguration = Configurations.GetDefaultProvider();
                }
                if (dataServiceConfiguration != null)
                {
                    this.SupplyClass = dataServiceConfiguration.SupplyClass;
                    this.SupplyDllRealPath = CALRIRO.Core.MFPath.GetRealPath(dataServiceConfiguration.SupplyDllPath);
                }
                else
                {
                    throw new Exception("providerName 默认配置不存在");
                }
                // SupplyClass stays null when the chosen entry has no SupplyClass child element.
                if (this.SupplyClass == null)
                {
                    throw new Exception("SupplyClass 配置不存在");
                }

                if (this.SupplyDllRealPath == null)
                {
                    throw new Exception("SupplyDllPath 配置不存在");

                }
                // Init only ever returns true. Every failure is reported as an exception.
                return true;

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// 重新加载数据提供者
        /// </summary>
        /// <param name="providerName"></param>
        /// <returns></returns>
        public bool ReLoadProvider(string providerName)
        {
            // Lookup is case-insensitive over the list loaded at construction. An unknown name
            // returns false and leaves the current DataService and properties as they were.
            MFDataServiceConfiguration dataServiceConfiguration = Configurations.GetProvider(providerName);
            if (dataServiceConfiguration != null)
            {
                // The entry's own Name is stored, so ProviderName takes the casing from the file
                // rather than from the argument.
                ProviderName = dataServiceConfiguration.Name;
                SupplyDllRealPath = CALRIRO.Core.MFPath.GetRealPath(dataServiceConfiguration.SupplyDllPath);
                SupplyClass = dataServiceConfiguration.SupplyClass;
                // The previous DataService is replaced by the new one, and it is initialised
                // before true is returned.
                DataService = CreateDataService();
                DataService.Init();
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 创建数据提供者实例
        /// </summary>
        /// <returns></returns>
        public IDataService CreateDataService()
        {
            try
            {
                // The type is resolved from SupplyClass, else from the dll that SupplyDllPath names.
                // When neither has it, Activator.CreateInstance throws.
                Type type = Type.GetType(SupplyClass);
                if (type == null)
                    type = System.Reflection.Assembly.LoadFile(SupplyDllRealPath).GetType(SupplyClass);
                // A null type here, when neither lookup found the class, makes CreateInstance
                // throw ArgumentNullException. The type needs a public parameterless constructor.
                object obj = Activator.CreateInstance(type);
                if (obj != null)
                {
                    // The cast throws InvalidCastException if the configured class does not
                    // implement IDataService.
                    return (IDataService)obj;
                }
                return null;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion        

        public MFDataAdapter()
        {
            // Init must run first because CreateDataService reads SupplyClass and
            // SupplyDllRealPath, which Init sets.
            Init();
            this.DataService = CreateDataService();
            this.DataService.Init();
        }

        /// <summary>
        /// Passing string.Empty behaves like the parameterless constructor and selects the
        /// DefaultProvider entry.
        /// </summary>
        public MFDataAdapter(string provideName)
        {
            Init(provideName);
            this.DataService = CreateDataService();
            this.DataService.Init();            
        }

        #region 数据库处理函数

        /// <summary>
        /// 提供者查询，获取DataSet
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Each method in this region forwards unchanged to the current DataService, so after
            // ReLoadProvider the same adapter talks to the new provider.
            return DataService.GetDataSet(sql);
        }

        /// <summary>
        /// 提供者保存，一次性保存数据到数据表
        /// </summary>
        /// <param name="dataTable">数据</param>
        public int SaveDataTable(DataTable dataTable)
        {
            return DataService.SaveDataTable(dataTable);
        }

        /// <summary>
        /// 提供者执行sql
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteSQL(string sql)
        {
            return DataService.ExecuteSQL(sql);            
        }
       

        /// <summary>
        /// 提供者执行sql 结果集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut)
        {
            return DataService.ExecuteSQLDataSet(sql, commandType, dataParameters, commandTimeOut);
        }

        /// <summary>
        /// 提供者执行sql 影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut)
        {
            return DataService.ExecuteSQL(sql, commandType, dataParameters, commandTimeOut);         
        }
        #endregion
    }
}
