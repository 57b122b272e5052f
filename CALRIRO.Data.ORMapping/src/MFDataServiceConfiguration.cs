/*
 * Holds one data-service entry: a name, the supplying class as a type name, and a path to its DLL;
 * the properties are plain get/set wrappers with no checks or defaults.
 */
namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// ServiceConfig.xml中的一个数据服务配置
    /// </summary>
    public class MFDataServiceConfiguration
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        /// <summary>
        /// 数据服务类(含程序集的类型名)
        /// </summary>
        private string _SupplyClass;
        public string SupplyClass
        {
            get { return _SupplyClass; }
            set { _SupplyClass = value; }
        }

        private string _SupplyDllPath;
        public string SupplyDllPath
        {
            get { return _SupplyDllPath; }
            set { _SupplyDllPath = value; }
        }
    }
}
