using CALRIRO.Data.SupplyInterface;
using System.ServiceModel;

namespace CALRIRO.Data.WCF
{
    [ServiceContract]
    public interface IWCFService
    {
        /// <summary>
        /// 获取数据库表数据
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>结果DataSet对象</returns>
        [OperationContract]
        System.Data.DataSet GetDataSet(string sql);

        /// <summary>
        /// 更新一个表内容
        /// </summary>
        /// <param name="dataSet">DataSet类型，其内部只可存在一个表</param>
        /// <returns>0成功，-1表示失败</returns>
        [OperationContract]
        int UpdataDataSet(System.Data.DataSet dataSet);

        /// <summary>
        /// 执行SQL语句，返回受影响行
        /// </summary>
        /// <param name="sql">一个完整的SQL语句或有效存储过程名称</param>
        /// <param name="commandType">CommandType类别</param>
        /// <param name="dataParameters">数据库参数集</param>
        /// <param name="commandTimeOut">命令执行的超时时间（0表示无限期等待）</param>
        /// <returns>返回执行成功受影响的行数</returns>
        [OperationContract]
        MFDBResuleInfo ExecuteSQL(string sql, System.Data.CommandType commandType,
            MFDataParameters dataParameters, int commandTimeOut);

        /// <summary>
        /// 执行sql语句，传入参数（适用于select），返回DataSet集给客户端
        /// </summary>
        /// <param name="sql">Sql命令串</param>
        /// <param name="dataParameters">MFDataParameters参数</param>
        /// <returns>MFDBResuleDataSetInfo对象</returns>
        [OperationContract]
        MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, System.Data.CommandType commandType,
            MFDataParameters dataParameters, int commandTimeOut);

        /// <summary>
        /// 获取服务器状态
        /// </summary>
        [OperationContract]
        MFWcfInformatiom GetServiceInformatiom();
    }
}
