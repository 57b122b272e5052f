namespace CALRIRO.Core
{
    using System;
    using System.Windows.Forms;
    /// <summary>
    /// 自定义的取路径类. 可以取应用程序(web application也支持)的路径，
    /// 如果在根路径后加沙要追加的路径，还可以返回绝对路径.
    /// 
    /// 当前类中大部分函数都是几个作用, 可以处理相对路径(无盘符, 与应用程序相关的路径),
    /// 也可以处理绝对路径, 详细看下面每个函数的解析, 主要函数: CheckPath(), GetRealPath(), GetAssemblyPath()
    /// </summary>
    public class MFPath
    {
        /// <summary>
        /// ##取Assembly文件路径. 
        /// </summary>
        /// <returns>返回Assembly文件路径</returns>
        public static string GetAssemblyPath()
        {
            // BaseDirectory is passed through CheckPath so that callers can always append a file
            // name directly after the trailing backslash.
            return MFPath.CheckPath(AppDomain.CurrentDomain.BaseDirectory);
        }

        /// <summary>
        /// ##检查和设置, 以保证路径以"\"结尾.
        /// </summary>
        /// <param name="sPath">文件路径</param>
        /// <returns>返回字符串</returns>
        public static string CheckPath(string sPath)
        {
            // A null sPath throws here. For example, "C:\app" becomes "C:\app\", while "C:\app\"
            // is returned unchanged.
            if (!sPath.EndsWith("\\")) sPath = sPath + "\\";
            return sPath;
        }

        /// <summary>
        /// ##追加字符串到AssemblyPath后.
        /// </summary>
        /// <param name="sFileName">文件名</param>
        /// <returns>返回文件路径</returns>
        public static string GetAssemblyPath(string sFileName)
        {
            // sFileName is appended as given. "cfg.xml" yields "<base>\cfg.xml", and a leading
            // backslash would double the separator.
            return MFPath.GetAssemblyPath() + sFileName;
        }

        /// <summary>
        /// ##进行字符串处理. 分情况处理路径, 含盘符的原样返回, 无盘符的拼接到应用程序路径后返回
        /// ##当此函数的参数, 含:时, 返回此参数sPath, 不加任何处理.
        /// ##当此函数的参数, 不含:时, :
        ///     1. 当RelativeSearchPath为null时, 调用CheckPath(AppDomain.CurrentDomain.BaseDirectory)+sPath;
        ///     2. 当RelativeSearchPath不为null时, 调用CheckPath(RelativeSearchPath)+sPath;
        /// </summary>
        /// <param name="sPath">传入路径</param>
        /// <returns>通过相应处理后的路径</returns>
        public static string GetRealPath(string sPath)
        {
            // A colon anywhere, or a rooted path such as "/srv/x.txt", counts as an absolute path,
            // so "D:\x.txt" comes back untouched. A null sPath throws.
            if (!sPath.Contains(":") && !System.IO.Path.IsPathRooted(sPath))
            {
                // When RelativeSearchPath is set, it takes precedence over BaseDirectory.
                if (AppDomain.CurrentDomain.RelativeSearchPath == null)
                    return MFPath.CheckPath(AppDomain.CurrentDomain.BaseDirectory) + sPath;
                return MFPath.CheckPath(AppDomain.CurrentDomain.RelativeSearchPath) + sPath;
            }
            return sPath;
        }
    }
}
