/*
 * Implements the WCF contract by handing each call to a new MFDataManager created inside that
 * method, so no data-access state is shared between requests. GetDataSet and UpdataDataSet are
 * thin wrappers, and UpdataDataSet turns any exception into -1. ExecuteSQL and ExecuteSQLDataSet
 * run the same sequence: obtain a command, set its timeout, type and text, add provider parameters
 * built from the caller's MFDataParameters, prepare and run it, then copy non-input parameter
 * values back. Both return a result object holding a success flag, a count and those parameters.
 * Their exceptions are caught and reported in that object instead of reaching the client.
 */
using System;
using System.Data;
using CALRIRO.Data.Manager;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.WCF
{
    /// <summary>
    /// WCF服务契约实现类
    /// </summary>
    public class WCFService : IWCFService
    {
        /// <summary>
        /// 获取数据库表数据
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>结果DataSet对象</returns>
        public DataSet GetDataSet(string sql)
        {
            MFDataManager dataManager = new MFDataManager();
            DataSet dataSet = dataManager.GetDataSet(sql);
            return dataSet;
        }

        /// <summary>
        /// 更新一个表内容
        /// </summary>
        /// <param name="dataSet">DataSet类型，其内部只可存在一个表</param>
        /// <returns>0成功，-1表示失败</returns>
        public int UpdataDataSet(DataSet dataSet)
        {
            try
            {
                MFDataManager dataManager = new MFDataManager();
                // Only the first table is written, and its own TableName is used as the target, so
                // any further tables are ignored; a null DataSet or one with no tables throws here
                // and the method returns -1.
                dataManager.UpdateTable(dataSet.Tables[0], dataSet.Tables[0].TableName);
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回受影响行
        /// </summary>
        /// <param name="sql">一个完整的SQL语句或有效存储过程名称</param>
        /// <param name="commandType">CommandType类别</param>
        /// <param name="dataParameters">数据库参数集</param>
        /// <param name="commandTimeOut">命令执行的超时时间（0表示无限期等待）</param>
        /// <returns>返回执行成功受影响的行数</returns>
        public MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameters dataParameters,
            int commandTimeOut)
        {
            //定义执行状态
            MFDBResuleInfo info = new MFDBResuleInfo();
            MFDataManager dataManager = new MFDataManager();
            try
            {
                //初始化一个可用的DbCommand并设置它的CommandTimeOut
                IDbCommand dbCommand = dataManager.GetCommand(true);
                // A negative timeout leaves the command's existing CommandTimeout unchanged; 0 is
                // passed through as-is.
                if (commandTimeOut >= 0)
                    dbCommand.CommandTimeout = commandTimeOut;
                dbCommand.CommandType = commandType;
                dbCommand.CommandText = sql;

                if (dataParameters != null)
                {
                    //向命令传递参数
                    foreach (MFDataParameter mfParam in dataParameters)
                    {
                        //初始化一参数，将传递进来的加到实际参数中
                        IDataParameter param = dataManager.GetParameter(mfParam.ParameterName, mfParam.DbType, mfParam.Size);
                        // Each provider parameter is created from the client parameter's name,
                        // DbType and Size, and Assign is called on it before it joins the command.
                        mfParam.Assign(param);
                        dbCommand.Parameters.Add(param);
                    }
                }
                //对命令预处理
                dbCommand.Prepare();
                //执行命令获得结果
                info.Count = dbCommand.ExecuteNonQuery();

                if (dataParameters != null)
                {
                    //获得参数传出值
                    foreach (IDataParameter param in dbCommand.Parameters)
                    {
                        // Output, input/output and return-value parameters are written back into
                        // the caller's collection, looked up by name, so the client receives them
                        // through info.DataParameters.
                        if (param.Direction != ParameterDirection.Input)
                            dataParameters[param.ParameterName].Value = param.Value;
                    }
                }
                //给executeState对象赋值
                info.DataParameters = dataParameters;
                info.IsSuccess = true;
                info.Code = 0;
                dataManager.Close();
                return info;
            }
            catch (Exception err)
            {
                // On failure Count becomes -1, which keeps it apart from a successful statement
                // that touched 0 rows; Code is not set on this path.
                info.IsSuccess = false;
                info.Message = err.Message;
                info.Count = -1;
                dataManager.Close();
                return info;
            }
        }

        /// <summary>
        /// 执行sql语句，传入参数（适用于select），返回DataSet集给客户端
        /// </summary>
        /// <param name="sql">Sql命令串</param>
        /// <param name="dataParameters">MFDataParameters参数</param>
        /// <returns>MFDBResuleDataSetInfo对象</returns>
        public MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType,
            MFDataParameters dataParameters, int commandTimeOut)
        {
            //定义执行状态
            MFDBResuleDataSetInfo info = new MFDBResuleDataSetInfo();
            MFDataManager dataManager = new MFDataManager();
            try
            {
                //初始化一个可用的DbCommand并设置它的CommandTimeOut
                IDbCommand dbCommand = dataManager.GetCommand(true);
                if (commandTimeOut >= 0)
                    dbCommand.CommandTimeout = commandTimeOut;
                dbCommand.CommandType = commandType;
                dbCommand.CommandText = sql;

                if (dataParameters != null)
                {
                    //向命令传递参数
                    foreach (MFDataParameter mfParam in dataParameters)
                    {
                        //初始化一参数，将传递进来的加到实际参数中
                        IDataParameter param = dataManager.GetParameter(mfParam.ParameterName, mfParam.DbType, mfParam.Size);
                        mfParam.Assign(param);
                        dbCommand.Parameters.Add(param);
                    }
                }

                // The adapter is created after all parameters are attached, so the fill runs with
                // them.
                IDataAdapter dataAdapter = dataManager.GetDataAdapter(dbCommand);
                //对命令预处理
                dbCommand.Prepare();
                DataSet resultSet = new DataSet();
                dataManager.CheckedOpen();

                dataAdapter.Fill(resultSet);
                // Only the first result table is counted: a batch returning tables of 3 and 5 rows
                // gives Count 3, and a statement returning no table gives 0, while the full
                // DataSet is still returned in ResultDataSet.
                if (resultSet.Tables.Count > 0)
                    info.Count = resultSet.Tables[0].Rows.Count;
                else
                    info.Count = 0;

                if (dataParameters != null)
                {
                    //获得参数传出值
                    foreach (IDataParameter param in dbCommand.Parameters)
                    {
                        // Non-input values are read after Fill, once the command has run, and
                        // copied back by name as in ExecuteSQL.
                        if (param.Direction != ParameterDirection.Input)
                            dataParameters[param.ParameterName].Value = param.Value;
                    }
                }
                //给MFDBResuleDataSet对象赋值
                info.DataParameters = dataParameters;
                info.ResultDataSet = resultSet;
                info.IsSuccess = true;
                info.Code = 0;
                dataManager.Close();
                return info;
            }
            catch (Exception err)
            {
                // As in ExecuteSQL, errors become IsSuccess false, the exception message, and
                // Count -1.
                info.IsSuccess = false;
                info.Message = err.Message;
                info.Count = -1;
                dataManager.Close();
                return info;
            }
        }

        /// <summary>
        /// 获取服务器状态
        /// </summary>
        public MFWcfInformatiom GetServiceInformatiom()
        {
            // Version and server type are fixed strings; only ServerTime varies, taken from the
            // server's local clock.
            MFWcfInformatiom info = new MFWcfInformatiom();
            info.Version = "0.1";
            info.ServerType = "wcf";
            info.ServerTime = DateTime.Now;
            return info;
        }
    }
}
