using System;
using System.Linq;

namespace CALRIRO.Data.Manager
{
    /// <summary>
    /// 数据源配置结构
    /// </summary>
    public class MFXmlConfiguration
    {
        private String FConnectString;
        public String ConnectString
        {
            get { return FConnectString; }
            set { FConnectString = value; }
        }
        private String FSupplyClass;
        public String SupplyClass
        {
            get { return FSupplyClass; }
            set { FSupplyClass = value; }
        }

        private String FSupplyDllPath;
        /// <summary>
        /// DLL获取路径
        /// </summary>
        public String SupplyDllPath
        {
            get { return FSupplyDllPath; }
            set { FSupplyDllPath = value; }
        }

        private String _Name;

        public String Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 使用运行目录进行数据供应器的实际加载
        /// </summary>
        /// <returns>返回数据供应器在加载时候进行实际查找的目录</returns>
        public String GetSupplyDllRealPath()
        {
            String filePath;
            // A colon marks an absolute path, such as one with a drive letter; without a colon the
            // path is joined to a run directory. A null SupplyDllPath throws here.
            if (!SupplyDllPath.Contains(":"))
            {
                // When the domain has a relative search path, it is used in place of the base
                // directory.
                if (AppDomain.CurrentDomain.RelativeSearchPath != null)
                {
                    // A backslash is inserted, so "Supply.dll" under "C:\app\bin" becomes
                    // "C:\app\bin\Supply.dll".
                    filePath = AppDomain.CurrentDomain.RelativeSearchPath + "\\" + SupplyDllPath;
                }
                else
                {
                    // No separator is added here; the base directory is joined to the path exactly
                    // as it is.
                    filePath = AppDomain.CurrentDomain.BaseDirectory + SupplyDllPath;
                }
            }
            else
            {
                // Absolute paths such as "D:\libs\Supply.dll" are returned unchanged.
                filePath = SupplyDllPath;
            }
            return filePath;
        }
    }
}
