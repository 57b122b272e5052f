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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WCFServiceClient : System.ServiceModel.ClientBase<CALRIRO.Data.ORMapping.MFWcfServiceReference.IWCFService>, CALRIRO.Data.ORMapping.MFWcfServiceReference.IWCFService {
        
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
        
        public MFWcfInformatiom GetServiceInformatiom() {
            return base.Channel.GetServiceInformatiom();
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MFWcfInformatiom", Namespace="http://schemas.datacontract.org/2004/07/CALRIRO.Data.WCF")]
    [System.SerializableAttribute()]
    public partial class MFWcfInformatiom : object {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HostServiceSoapClient : System.ServiceModel.ClientBase<CALRIRO.Data.ORMapping.MFWebServiceReference.HostServiceSoap>, CALRIRO.Data.ORMapping.MFWebServiceReference.HostServiceSoap {
        
        public HostServiceSoapClient() {
        }
        
        public MFServiceInformatiom GetServiceInformatiom() {
            return base.Channel.GetServiceInformatiom();
        }
        
        public System.Data.DataSet GetDataSet(string sql) {
            return base.Channel.GetDataSet(sql);
        }
        
        public int UpdataDataSet(System.Data.DataSet dataSet) {
            return base.Channel.UpdataDataSet(dataSet);
        }
        
        public MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut) {
            return base.Channel.ExecuteSQL(sql, commandType, dataParameters, commandTimeOut);
        }
        
        public MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut) {
            return base.Channel.ExecuteSQLDataSet(sql, commandType, dataParameters, commandTimeOut);
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MFServiceInformatiom {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MFDBResuleInfo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MFDBResuleDataSetInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MFResuleInfo {
        
        private int codeField;
        
        private int countField;
        
        private string messageField;
        
        private bool isSuccessField;
        
        /// <remarks/>
        public int Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSuccess {
            get {
                return this.isSuccessField;
            }
            set {
                this.isSuccessField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MFDBResuleDataSetInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MFDBResuleInfo : MFResuleInfo {
        
        private MFDataParameter[] dataParametersField;
        
        /// <remarks/>
        public MFDataParameter[] DataParameters {
            get {
                return this.dataParametersField;
            }
            set {
                this.dataParametersField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MFDBResuleDataSetInfo : MFDBResuleInfo {
        
        private System.Data.DataSet resultDataSetField;
        
        /// <remarks/>
        public System.Data.DataSet ResultDataSet {
            get {
                return this.resultDataSetField;
            }
            set {
                this.resultDataSetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MFDataParameter {
        
        private string parameterNameField;
        
        private DbType dbTypeField;
        
        private ParameterDirection directionField;
        
        private int sizeField;
        
        private object valueField;
        
        private bool isNullableField;
        
        private string sourceColumnField;
        
        /// <remarks/>
        public string ParameterName {
            get {
                return this.parameterNameField;
            }
            set {
                this.parameterNameField = value;
            }
        }
        
        /// <remarks/>
        public DbType DbType {
            get {
                return this.dbTypeField;
            }
            set {
                this.dbTypeField = value;
            }
        }
        
        /// <remarks/>
        public ParameterDirection Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
            }
        }
        
        /// <remarks/>
        public int Size {
            get {
                return this.sizeField;
            }
            set {
                this.sizeField = value;
            }
        }
        
        /// <remarks/>
        public object Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        public bool IsNullable {
            get {
                return this.isNullableField;
            }
            set {
                this.isNullableField = value;
            }
        }
        
        /// <remarks/>
        public string SourceColumn {
            get {
                return this.sourceColumnField;
            }
            set {
                this.sourceColumnField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum CommandType {
        
        /// <remarks/>
        Text,
        
        /// <remarks/>
        StoredProcedure,
        
        /// <remarks/>
        TableDirect,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum DbType {
        
        /// <remarks/>
        AnsiString,
        
        /// <remarks/>
        Binary,
        
        /// <remarks/>
        Byte,
        
        /// <remarks/>
        Boolean,
        
        /// <remarks/>
        Currency,
        
        /// <remarks/>
        Date,
        
        /// <remarks/>
        DateTime,
        
        /// <remarks/>
        Decimal,
        
        /// <remarks/>
        Double,
        
        /// <remarks/>
        Guid,
        
        /// <remarks/>
        Int16,
        
        /// <remarks/>
        Int32,
        
        /// <remarks/>
        Int64,
        
        /// <remarks/>
        Object,
        
        /// <remarks/>
        SByte,
        
        /// <remarks/>
        Single,
        
        /// <remarks/>
        String,
        
        /// <remarks/>
        Time,
        
        /// <remarks/>
        UInt16,
        
        /// <remarks/>
        UInt32,
        
        /// <remarks/>
        UInt64,
        
        /// <remarks/>
        VarNumeric,
        
        /// <remarks/>
        AnsiStringFixedLength,
        
        /// <remarks/>
        StringFixedLength,
        
        /// <remarks/>
        Xml,
        
        /// <remarks/>
        DateTime2,
        
        /// <remarks/>
        DateTimeOffset,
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
