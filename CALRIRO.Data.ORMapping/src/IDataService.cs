using System.Data;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
	/// <summary>
	/// 数据服务接口
	/// </summary>
    public interface IDataService
    {
        /// <summary>
        /// 初始化
        /// </summary>
        /// <returns></returns>
        bool Init();

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="connectString">连接字串</param>
        /// <returns></returns>
        bool Init(string connectString);

        /// <summary>
        /// 获取参数前缀
        /// </summary>
        /// <returns></returns>
        string GetParameterKey();

        /// <summary>
        /// 获取对象对标符
        /// </summary>
        /// <returns></returns>
        string GetOriginalKey();

        /// <summary>
        /// 根据SQL查询语句获取DataSet
        /// </summary>
        /// <param name="sql">SQL查询语句</param>
        /// <returns>返回DataSet对象</returns>
        DataSet GetDataSet(string sql);

        /// <summary>
        /// 根据DataTable对象,保存或修改实体对象
        /// </summary>
        /// <param name="dataTable">DataTable对象</param>
        /// <returns>返回保存记录数</returns>
        int SaveDataTable(DataTable dataTable);

        /// <summary>
        /// 保存或修改实体对象
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <returns>返回保存记录数</returns>
        int ExecuteSQL(string sql);

        /// <summary>
        /// 执行SQL脚本并返回结果对象
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <param name="commandType">commandType</param>
        /// <param name="dataParameters">dataParameters</param>
        /// <param name="commandTimeOut">commandTimeOut</param>
        /// <returns>返回执行结果信息</returns>
        MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut);

        /// <summary>
        /// 执行SQL脚本并返回结果对象
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <param name="commandType">commandType</param>
        /// <param name="dataParameters">dataParameters</param>
        /// <param name="commandTimeOut">commandTimeOut</param>
        /// <returns>返回执行结果信息</returns>
        MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameters dataParameters, int commandTimeOut);
    }
}
