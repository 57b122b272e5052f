using System;
using System.Runtime.Serialization;

namespace CALRIRO.Data.WCF
{
    /// <summary>信息</summary>
	[Serializable]
	[DataContract]
    public class MFWcfInformatiom
    {
        #region 属性
        /// <summary>版本</summary>
	    [DataMember]
        public string Version { get; set; }

        /// <summary>服务类型</summary>
	    [DataMember]
        public string ServerType { get; set; }

        /// <summary>服务器时间</summary>
	    [DataMember]
        public DateTime ServerTime { get; set; }

        /// <summary>服务状态</summary>
	    [DataMember]
        public string ServerState { get; set; }
        #endregion
    }
}
