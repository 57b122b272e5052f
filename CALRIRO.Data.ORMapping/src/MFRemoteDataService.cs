using System.Data;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 数据服务(Remote)
    /// </summary>
    public class MFRemoteDataService : IDataService
    {
        #region 共用属性和方法

        private string ParameterKey;
        private string OriginalKey;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            return true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="connectString">连接字串</param>
        /// <returns></returns>
        public bool Init(string connectString)
        {
            return Init();
        }

        /// <summary>
        /// 获取参数前缀
        /// </summary>
        /// <returns></returns>
        public string GetParameterKey()
        {
            return ParameterKey;
        }

        /// <summary>
        /// 获取对象对标符
        /// </summary>
        /// <returns></returns>
        public string GetOriginalKey()
        {
            return OriginalKey;
        }

        #endregion

        #region DataSet操作

        /// <summary>
        /// 获取当前结果集
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>返回结果集信息</returns>
        public DataSet GetDataSet(string sql)
        {
            return null;
        }

        /// <summary>
        /// 把数据库中的数据更新成数据集的值
        /// </summary>
        /// <param name="dataTable">数据集</param>
        /// <returns>成功记录数</returns>
        public int SaveDataTable(DataTable dataTable)
        {
            return 0;
        }

        /// <summary>
        /// 执行SQL脚本
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <param name="commandType">commandType</param>
        /// <param name="dataParameters">dataParameters</param>
        /// <param name="commandTimeOut">commandTimeOut</param>
        /// <returns>成功记录数</returns>
        public MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut)
        {
            return new MFDBResuleInfo();
        }

        /// <summary>
        /// 执行SQL脚本
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <returns>操作成功记录数</returns>
        public int ExecuteSQL(string sql)
        {
            return 0;
        }

        /// <summary>
        /// 执行SQL脚本并返回结果对象
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <param name="commandType">commandType</param>
        /// <param name="dataParameters">dataParameters</param>
        /// <param name="commandTimeOut">commandTimeOut</param>
        /// <returns>返回执行结果信息</returns>
        public MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut)
        {
            return new MFDBResuleDataSetInfo();
        }

        #endregion
    }
}
