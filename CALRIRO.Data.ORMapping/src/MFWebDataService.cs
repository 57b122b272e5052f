/*
 * Implements IDataService over a SOAP web service client that is created and disposed within each
 * call. The proxy has its own CommandType, DbType, ParameterDirection, MFDataParameter and result
 * types, so every call converts parameters into proxy types before sending and converts the reply
 * back, copying field by field. The enums DbType and ParameterDirection are matched by member
 * name, not by number, and CommandType goes through an explicit switch. SaveDataTable posts a copy
 * of the table and accepts changes locally only when the service replies zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// Web数据服务(WebService)
    /// </summary>
    public class MFWebDataService : IDataService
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
            // There is no setup step; each call opens its own client.
            return true;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="connectString">连接字串</param>
        /// <returns></returns>
        public bool Init(string connectString)
        {
            // The connect string is ignored.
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
            using MFWebServiceReference.HostServiceSoapClient webServiceClient = new MFWebServiceReference.HostServiceSoapClient();
            return webServiceClient.GetDataSet(sql);
        }

        /// <summary>
        /// 把数据库中的数据更新成数据集的值
        /// </summary>
        /// <param name="dataTable">数据集</param>
        /// <returns>成功记录数，失败时为-1</returns>
        public int SaveDataTable(DataTable dataTable)
        {
            using MFWebServiceReference.HostServiceSoapClient webServiceClient = new MFWebServiceReference.HostServiceSoapClient();
            DataSet postDataSet = new DataSet();
            // A copy is posted, so the table stays in the caller's DataSet.
            postDataSet.Tables.Add(dataTable.Copy());

            // Any nonzero reply from UpdataDataSet counts as failure and returns -1 before
            // AcceptChanges, so the caller's rows keep their pending states.
            if (webServiceClient.UpdataDataSet(postDataSet) != 0)
                return -1;
            // Changes are read before AcceptChanges, because afterwards every row is Unchanged and
            // GetChanges returns null; one added row and one deleted row give 2.
            DataTable changes = dataTable.GetChanges();
            dataTable.AcceptChanges();
            return changes == null ? 0 : changes.Rows.Count;
        }

        /// <summary>
        /// 执行SQL脚本
        /// </summary>
        /// <param name="sql">SQL脚本</param>
        /// <returns>操作成功记录数</returns>
        public int ExecuteSQL(string sql)
        {
            // Runs as plain text with no parameters and a 30 timeout through the overload below,
            // so the conversion path is shared.
            MFDBResuleInfo resuleInfo = ExecuteSQL(sql, CommandType.Text, null, 30);
            if (resuleInfo != null)
                return resuleInfo.Count;
            else
                return -2;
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
            using MFWebServiceReference.HostServiceSoapClient webServiceClient = new MFWebServiceReference.HostServiceSoapClient();
            MFWebServiceReference.MFDataParameter[] webDataParams;
            MFWebServiceReference.MFDBResuleInfo resuleInfo = null;
            // Parameters are converted only when present; ExChangeFromParameters reads Count and
            // cannot take null.
            if (dataParameters != null)
            {
                webDataParams = ExChangeFromParameters(dataParameters);
                resuleInfo = webServiceClient.ExecuteSQL(sql, ExChangeToCommandType(commandType), webDataParams, commandTimeOut);
            }
            else
            {
                resuleInfo = webServiceClient.ExecuteSQL(sql, ExChangeToCommandType(commandType), null, commandTimeOut);
            }

            // The proxy reply is copied into the library's own MFDBResuleInfo before it is
            // returned.
            return ExChangeFromDBResuleInfo(resuleInfo);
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
            using MFWebServiceReference.HostServiceSoapClient webServiceClient = new MFWebServiceReference.HostServiceSoapClient();
            MFWebServiceReference.MFDataParameter[] webDataParams;
            MFWebServiceReference.MFDBResuleDataSetInfo resuleInfo = null;
            // Same flow as ExecuteSQL, using the DataSet variant of the call and of the result.
            if (dataParameters != null)
            {
                webDataParams = ExChangeFromParameters(dataParameters);
                resuleInfo = webServiceClient.ExecuteSQLDataSet(sql, ExChangeToCommandType(commandType), webDataParams, commandTimeOut);
            }
            else
            {
                resuleInfo = webServiceClient.ExecuteSQLDataSet(sql, ExChangeToCommandType(commandType), null, commandTimeOut);
            }

            // ResultDataSet is handed over as is, since DataSet is the same type on both sides.
            return ExChangeFromDBResuleDataSetInfo(resuleInfo);
        }

        /// <summary>
        /// System.Data.CommandType,转换成MFWebServiceReference.CommandType
        /// </summary>
        /// <param name="commandType"></param>
        /// <returns></returns>
        private MFWebServiceReference.CommandType ExChangeToCommandType(CommandType commandType)
        {
            //StoredProcedure 
            //TableDirect   
            //Text    
            switch (commandType)
            {
                case CommandType.StoredProcedure:
                    return MFWebServiceReference.CommandType.StoredProcedure;
                case CommandType.TableDirect:
                    return MFWebServiceReference.CommandType.TableDirect;
                case CommandType.Text:
                    return MFWebServiceReference.CommandType.Text;
                // Any value other than the three named ones is sent as Text.
                default:
                    return MFWebServiceReference.CommandType.Text;
            }
        }

        /// <summary>
        /// Copies each reply field, converting the returned parameter array back into an
        /// MFDataParameters collection.
        /// </summary>
        private MFDBResuleDataSetInfo ExChangeFromDBResuleDataSetInfo(MFWebServiceReference.MFDBResuleDataSetInfo dbResuleInfo)
        {
            MFDBResuleDataSetInfo resuleInfo = new MFDBResuleDataSetInfo();

            resuleInfo.Code = dbResuleInfo.Code;
            resuleInfo.Count = dbResuleInfo.Count;
            // The returned parameters, each with its Value and Direction, are converted back so
            // the caller can read them.
            resuleInfo.DataParameters = ExChangeToParameters(dbResuleInfo.DataParameters);
            resuleInfo.IsSuccess = dbResuleInfo.IsSuccess;
            resuleInfo.Message = dbResuleInfo.Message;
            resuleInfo.ResultDataSet = dbResuleInfo.ResultDataSet;
            return resuleInfo;
        }

        /// <summary>
        /// Same copy as above, for results that carry no DataSet.
        /// </summary>
        private MFDBResuleInfo ExChangeFromDBResuleInfo(MFWebServiceReference.MFDBResuleInfo dbResuleInfo)
        {
            MFDBResuleInfo resuleInfo = new MFDBResuleInfo();

            resuleInfo.Code = dbResuleInfo.Code;
            resuleInfo.Count = dbResuleInfo.Count;
            resuleInfo.DataParameters = ExChangeToParameters(dbResuleInfo.DataParameters);
            resuleInfo.IsSuccess = dbResuleInfo.IsSuccess;
            resuleInfo.Message = dbResuleInfo.Message;
            return resuleInfo;
        }

        private MFWebServiceReference.DbType ExChangeToDbType(System.Data.DbType dbType)
        {
            // GetName gives the System.Data member name and Enum.Parse looks up the proxy member
            // with that name; a name the proxy enum lacks makes Parse throw, and an undefined
            // number gives a null name, which Parse rejects.
            string enumName = System.Enum.GetName(typeof(System.Data.DbType), dbType);
            return (MFWebServiceReference.DbType)System.Enum.Parse(typeof(MFWebServiceReference.DbType), enumName);
        }

        private System.Data.DbType ExChangeFromDbType(MFWebServiceReference.DbType dbType)
        {
            // Reverse of ExChangeToDbType, again matching by member name.
            string enumName = System.Enum.GetName(typeof(MFWebServiceReference.DbType), dbType);
            return (System.Data.DbType)System.Enum.Parse(typeof(System.Data.DbType), enumName);
        }

        /// <summary>
        /// System.Data.ParameterDirection,转换成MFWebServiceReference.ParameterDirection
        /// </summary>
        /// <param name="parameterDirection"></param>
        /// <returns></returns>
        private MFWebServiceReference.ParameterDirection ExChangeToParameterDirection(System.Data.ParameterDirection parameterDirection)
        {
            // Matches by member name as well, so both enums must use the same names.
            string enumName = System.Enum.GetName(typeof(System.Data.ParameterDirection), parameterDirection);
            return (MFWebServiceReference.ParameterDirection)System.Enum.Parse(typeof(MFWebServiceReference.ParameterDirection), enumName);
        }

        /// <summary>
        /// MFWebServiceReference.ParameterDirection,转换成System.Data.ParameterDirection
        /// </summary>
        /// <param name="parameterDirection"></param>
        /// <returns></returns>
        private System.Data.ParameterDirection ExChangeFromParameterDirection(MFWebServiceReference.ParameterDirection parameterDirection)
        {
            // Reverse direction, matched by member name.
            string enumName = System.Enum.GetName(typeof(MFWebServiceReference.ParameterDirection), parameterDirection);
            return (System.Data.ParameterDirection)System.Enum.Parse(typeof(System.Data.ParameterDirection), enumName);
        }

        private MFDataParameters ExChangeToParameters(MFWebServiceReference.MFDataParameter[] dataParameters)
        {
            // A result without parameters (none sent, or a failed call) comes back without them.
            if (dataParameters == null)
                return null;
            // Each proxy parameter becomes a new MFDataParameter, added in array order.
            MFDataParameters parameters = new MFDataParameters();
            foreach (MFWebServiceReference.MFDataParameter webParam in dataParameters)
            {
                MFDataParameter dataParam = new MFDataParameter();
                dataParam.DbType = ExChangeFromDbType(webParam.DbType);
                dataParam.Direction = ExChangeFromParameterDirection(webParam.Direction);
                dataParam.IsNullable = webParam.IsNullable;
                dataParam.Size = webParam.Size;
                dataParam.SourceColumn = webParam.SourceColumn;
                dataParam.Value = webParam.Value;
                dataParam.ParameterName = webParam.ParameterName;
                parameters.Add(dataParam);
            }
            return parameters;
        }

        private MFWebServiceReference.MFDataParameter[] ExChangeFromParameters(MFDataParameters dataParameters)
        {
            // The array is sized to Count and filled in the collection's enumeration order, so
            // names and positions match what was built.
            MFWebServiceReference.MFDataParameter[] webDataParams = new MFWebServiceReference.MFDataParameter[dataParameters.Count];
            int i = 0;
            foreach (MFDataParameter dataParam in dataParameters)
            {
                webDataParams[i] = new MFWebServiceReference.MFDataParameter();
                webDataParams[i].DbType = ExChangeToDbType(dataParam.DbType);
                webDataParams[i].Direction = ExChangeToParameterDirection(dataParam.Direction);
                webDataParams[i].IsNullable = dataParam.IsNullable;
                webDataParams[i].Size = dataParam.Size;
                webDataParams[i].SourceColumn = dataParam.SourceColumn;
                webDataParams[i].Value = dataParam.Value;
                webDataParams[i].ParameterName = dataParam.ParameterName;

                // i tracks the slot because foreach over the collection gives no index.
                i++;
            }
            return webDataParams;
        }
        #endregion
    }
}
