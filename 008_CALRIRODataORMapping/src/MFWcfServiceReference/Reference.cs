namespace CALRIRO.Data.ORMapping.MFWcfServiceReference {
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
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CALRIRO.Data.SupplyInterface.MFDBResuleDataSetInfo))]
        CALRIRO.Data.SupplyInterface.MFDBResuleInfo ExecuteSQL(string sql, System.Data.CommandType commandType, CALRIRO.Data.SupplyInterface.MFDataParameter[] dataParameters, int commandTimeOut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/ExecuteSQLDataSet", ReplyAction="http://tempuri.org/IWCFService/ExecuteSQLDataSetResponse")]
        CALRIRO.Data.SupplyInterface.MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, System.Data.CommandType commandType, CALRIRO.Data.SupplyInterface.MFDataParameter[] dataParameters, int commandTimeOut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IWCFService/GetServiceInformatiom", ReplyAction="http://tempuri.org/IWCFService/GetServiceInformatiomResponse")]
        MFWcfInformatiom GetServiceInformatiom();
    }
}


namespace CALRIRO.Data.ORMapping.MFWebServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MFWebServiceReference.HostServiceSoap")]
    public interface HostServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServiceInformatiom", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MFResuleInfo))]
        MFServiceInformatiom GetServiceInformatiom();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MFResuleInfo))]
        System.Data.DataSet GetDataSet(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdataDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MFResuleInfo))]
        int UpdataDataSet(System.Data.DataSet dataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteSQL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MFResuleInfo))]
        MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteSQLDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MFResuleInfo))]
        MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ParameterDirection {
        
        /// <remarks/>
        Input = 0,
        
        /// <remarks/>
        Output = 1,
        
        /// <remarks/>
        InputOutput = 2,
        
        /// <remarks/>
        ReturnValue = 3,
    }
}
