/*
 * Plain data object for one message: a numeric code, its source and its text, each a get/set
 * property over a private field with no checks.
 */
using System;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 服务器返回的一条消息: 代码, 来源, 文本.
    /// </summary>
    public class MFDBError
    {
        private int m_Number;
        private string m_Source;
        private string m_Message;

        public int Number
        {
            set { m_Number = value; }
            get { return m_Number; }
        }

        public string Source
        {
            set { m_Source = value; }
            get { return m_Source; }
        }

        public string Message
        {
            set { m_Message = value; }
            get { return m_Message; }
        }
    }
}
