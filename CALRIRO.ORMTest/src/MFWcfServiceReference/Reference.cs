namespace CALRIRO.ORMTest.MFWcfServiceReference {
    using System.Data;
    using System;
    using CALRIRO.Data.SupplyInterface;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MFWcfServiceReference.IWCFService")]
    public interface IWCFService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/GetDataSet", ReplyAction="http://tempuri.org/IWCFService/GetDataSetResponse")]
        System.Data.DataSet GetDataSet(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/UpdataDataSet", ReplyAction="http://tempuri.org/IWCFService/UpdataDataSetResponse")]
        int UpdataDataSet(System.Data.DataSet dataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/ExecuteSQL", ReplyAction="http://tempuri.org/IWCFService/ExecuteSQLResponse")]
        CALRIRO.Data.SupplyInterface.MFDBResuleInfo ExecuteSQL(string sql, System.Data.CommandType commandType, CALRIRO.Data.SupplyInterface.MFDataParameter[] dataParameters, int commandTimeOut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/ExecuteSQLDataSet", ReplyAction="http://tempuri.org/IWCFService/ExecuteSQLDataSetResponse")]
        CALRIRO.Data.SupplyInterface.MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, System.Data.CommandType commandType, CALRIRO.Data.SupplyInterface.MFDataParameter[] dataParameters, int commandTimeOut);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IWCFServiceChannel : CALRIRO.ORMTest.MFWcfServiceReference.IWCFService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WCFServiceClient : System.ServiceModel.ClientBase<CALRIRO.ORMTest.MFWcfServiceReference.IWCFService>, CALRIRO.ORMTest.MFWcfServiceReference.IWCFService {
        
        public WCFServiceClient() {
        }
        
        public System.Data.DataSet GetDataSet(string sql) {
            return base.Channel.GetDataSet(sql);
        }
        
        public int UpdataDataSet(System.Data.DataSet dataSet) {
            return base.Channel.UpdataDataSet(dataSet);
        }
        
        public CALRIRO.Data.SupplyInterface.MFDBResuleInfo ExecuteSQL(string sql, System.Data.CommandType commandType, CALRIRO.Data.SupplyInterface.MFDataParameter[] dataParameters, int commandTimeOut) {
            return base.Channel.ExecuteSQL(sql, commandType, dataParameters, commandTimeOut);
        }
        
        public CALRIRO.Data.SupplyInterface.MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, System.Data.CommandType commandType, CALRIRO.Data.SupplyInterface.MFDataParameter[] dataParameters, int commandTimeOut) {
            return base.Channel.ExecuteSQLDataSet(sql, commandType, dataParameters, commandTimeOut);
        }
    }
}
