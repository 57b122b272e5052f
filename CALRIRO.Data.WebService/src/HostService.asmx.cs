/*
 * Exposes database access over ASMX web methods: callers send SQL text or a DataSet, and each
 * method creates its own MFDataManager, runs the work through it and sends back the outcome.
 * ExecuteSQL and ExecuteSQLDataSet share one sequence: build a command, bind the caller's
 * MFDataParameters, execute, copy non-input parameter values back, and report success or failure
 * in a result object instead of throwing. No state is shared between calls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;

using CALRIRO.Data.SupplyInterface;
using CALRIRO.Data.Manager;

namespace CALRIRO.Data.WebService
{
    /// <summary>
    /// HostService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class HostService : System.Web.Services.WebService
    {
        [WebMethod]
        public MFServiceInformatiom GetServiceInformatiom()
        {
            // Fixed version and server type, with the server's local time, so a caller can check
            // that the service is reachable.
            MFServiceInformatiom info = new MFServiceInformatiom();             
            info.Version="0.1";
            info.ServerType = "web";
            info.ServerTime = System.DateTime.Now;
            return info;
        }


        [WebMethod]
        //数据集相关
        public DataSet GetDataSet(string sql)
        {
            // No try/catch here, so any exception from the manager reaches the caller as a SOAP
            // fault.
            MFDataManager dataManager = new MFDataManager();
            DataSet dataSet = dataManager.GetDataSet(sql);
            return dataSet;
        }

        [WebMethod]
        public int UpdataDataSet(DataSet dataSet)
        {
            try
            {
                MFDataManager dataManager = new MFDataManager();
                // Only the first table is written back, under its own TableName; a null DataSet or
                // one with no tables throws and is reported as -1.
                dataManager.UpdateTable(dataSet.Tables[0], dataSet.Tables[0].TableName);
                return 0;
            }
            catch
            {
                // Every exception collapses to -1; the caller gets no message.
                return -1;
            }
        }

        [WebMethod]
        public MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType
           , MFDataParameters dataParameters, int commandTimeOut)
        {
            MFDBResuleInfo result = new MFDBResuleInfo();
            MFDataManager manager = new MFDataManager();
            try
            {
                IDbCommand cmd = manager.GetCommand(true);
                // A negative timeout leaves the command's timeout as GetCommand set it.
                if (commandTimeOut >= 0)
                    cmd.CommandTimeout = commandTimeOut;
                cmd.CommandType = commandType;
                cmd.CommandText = sql;

                if (dataParameters != null)
                {
                    foreach (MFDataParameter param in dataParameters)
                    {
                        // The provider parameter is created from the caller's name, type and size;
                        // Assign then copies the caller's remaining settings onto it.
                        IDataParameter dp = manager.GetParameter(param.ParameterName, param.DbType, param.Size);
                        param.Assign(dp);
                        cmd.Parameters.Add(dp);
                    }
                }
                // Prepare runs only after all parameters are added.
                cmd.Prepare();

                //执行操作
                result.Count = cmd.ExecuteNonQuery();

                // Output-type parameters are copied back by name into the caller's collection, so
                // it returns with the values the database set.
                if (dataParameters != null)
                {
                    foreach (IDataParameter parameter in cmd.Parameters)
                    {
                        if (parameter.Direction != ParameterDirection.Input)
                            dataParameters[parameter.ParameterName].Value = parameter.Value;
                    }
                }
                result.DataParameters = dataParameters;

                result.IsSuccess = true;
                result.Code = 0;
                // Close is called separately on the success path and the failure path, not in a
                // finally block.
                manager.Close();
                return result;
            }
            catch (System.Exception e)
            {
                result.IsSuccess = false;
                result.Message = e.Message;
                // A Count of -1 marks failure; Code is not set on this path.
                result.Count = -1;
                manager.Close();
                return result;
            }
        }

        [WebMethod]
        public MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType
          , MFDataParameters dataParameters, int commandTimeOut)
        {
            MFDBResuleDataSetInfo result = new MFDBResuleDataSetInfo();
            MFDataManager manager = new MFDataManager();
            try
            {
                IDbCommand cmd = manager.GetCommand(true);
                if (commandTimeOut >= 0)
                    cmd.CommandTimeout = commandTimeOut;
                cmd.CommandType = commandType;
                cmd.CommandText = sql;

                if (dataParameters != null)
                {
                    foreach (MFDataParameter param in dataParameters)
                    {
                        IDataParameter dp = manager.GetParameter(param.ParameterName, param.DbType, param.Size);
                        param.Assign(dp);
                        cmd.Parameters.Add(dp);
                    }
                }
                // The adapter is built from the fully bound command, so Fill runs the same SQL
                // with the same parameters.
                IDataAdapter adapter = manager.GetDataAdapter(cmd);
                cmd.Prepare();
                DataSet ds = new DataSet();
                // The connection is opened here, before Fill.
                manager.CheckedOpen();
                adapter.Fill(ds);

                // Count covers only the first table: tables of 5 and 3 rows give Count 5, and no
                // tables gives 0.
                if (ds.Tables.Count > 0)
                    result.Count = ds.Tables[0].Rows.Count;
                else
                    result.Count = 0;

                if (dataParameters != null)
                {
                    foreach (IDataParameter parameter in cmd.Parameters)
                    {
                        if (parameter.Direction != ParameterDirection.Input)
                            dataParameters[parameter.ParameterName].Value = parameter.Value;
                    }
                }
                result.DataParameters = dataParameters;
                // The whole DataSet is returned, including any tables beyond the first.
                result.ResultDataSet = ds;

                result.IsSuccess = true;
                result.Code = 0;
                manager.Close();
                return result;
            }
            catch (System.Exception e)
            {
                // On failure ResultDataSet stays unset and the exception message is returned in
                // Message.
                result.IsSuccess = false;
                result.Message = e.Message;
                result.Count = -1;
                manager.Close();
                return result;
            }
        }
    }
}
