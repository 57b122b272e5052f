/*
 * Result status as a data contract with four DataMember properties, Code, Count, Message and
 * IsSuccess, which start as 0, 0, null and false until set. The proxy class MFResuleInfo in
 * MFWebServiceReference carries the same four properties.
 */
using System;
using System.Runtime.Serialization;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 服务调用的结果状态: 代码, 行数, 消息, 是否成功.
    /// </summary>
    [SerializableAttribute]
    [DataContractAttribute]
    public class MFResuleInfo
    {
        private int m_Code;
        private int m_Count;
        private string m_Message;
        private bool m_IsSuccess;

        [DataMemberAttribute]
        public int Code
        {
            set { m_Code = value; }
            get { return m_Code; }
        }

        [DataMemberAttribute]
        public int Count
        {
            set { m_Count = value; }
            get { return m_Count; }
        }

        [DataMemberAttribute]
        public string Message
        {
            set { m_Message = value; }
            get { return m_Message; }
        }

        [DataMemberAttribute]
        public bool IsSuccess
        {
            set { m_IsSuccess = value; }
            get { return m_IsSuccess; }
        }
    }
}
