namespace CALRIRO.ORMTest.MFWebServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MFWebServiceReference.HostServiceSoap")]
    public interface HostServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetServiceInformatiom", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MFServiceInformatiom GetServiceInformatiom();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.Data.DataSet GetDataSet(string sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdataDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        int UpdataDataSet(System.Data.DataSet dataSet);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteSQL", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MFDBResuleInfo ExecuteSQL(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExecuteSQLDataSet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        MFDBResuleDataSetInfo ExecuteSQLDataSet(string sql, CommandType commandType, MFDataParameter[] dataParameters, int commandTimeOut);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface HostServiceSoapChannel : CALRIRO.ORMTest.MFWebServiceReference.HostServiceSoap, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class HostServiceSoapClient : System.ServiceModel.ClientBase<CALRIRO.ORMTest.MFWebServiceReference.HostServiceSoap>, CALRIRO.ORMTest.MFWebServiceReference.HostServiceSoap {
        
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
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MFDBResuleDataSetInfo))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class MFDBResuleInfo {
        
        private int countField;
        
        private MFDataParameter[] dataParametersField;
        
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum DbType {
        
        /// <remarks/>
        String,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum ParameterDirection {
        
        /// <remarks/>
        Input,
        
        /// <remarks/>
        Output,
    }
}
