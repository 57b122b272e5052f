/*
 * Carries one database parameter between services as a data contract whose seven properties are
 * all DataMember, so each crosses the wire; Assign then copies them onto a provider's
 * IDataParameter, which the caller supplies.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 在服务之间传递的数据库参数, Assign把它的值复制到ADO.NET参数上.
    /// </summary>
    [SerializableAttribute]
    [DataContractAttribute]
    public class MFDataParameter
    {
        private string m_ParameterName;
        private DbType m_DbType;
        /// <summary>
        /// Starts as Input, so callers only set Direction for output, input-output or return-value
        /// parameters.
        /// </summary>
        private ParameterDirection m_Direction = ParameterDirection.Input;
        private int m_Size;
        private object m_Value;
        private bool m_IsNullable;
        private string m_SourceColumn;

        [DataMemberAttribute]
        public string ParameterName
        {
            set { m_ParameterName = value; }
            get { return m_ParameterName; }
        }

        [DataMemberAttribute]
        public DbType DbType
        {
            set { m_DbType = value; }
            get { return m_DbType; }
        }

        [DataMemberAttribute]
        public ParameterDirection Direction
        {
            set { m_Direction = value; }
            get { return m_Direction; }
        }

        [DataMemberAttribute]
        public int Size
        {
            set { m_Size = value; }
            get { return m_Size; }
        }

        [DataMemberAttribute]
        public object Value
        {
            set { m_Value = value; }
            get { return m_Value; }
        }

        [DataMemberAttribute]
        public bool IsNullable
        {
            set { m_IsNullable = value; }
            get { return m_IsNullable; }
        }

        [DataMemberAttribute]
        public string SourceColumn
        {
            set { m_SourceColumn = value; }
            get { return m_SourceColumn; }
        }

        /// <summary>
        /// 复制到数据库参数上
        /// </summary>
        public void Assign(IDataParameter dataParameter)
        {
            // These five settings are always overwritten, null name, source column or value
            // included, so the target keeps none of its own.
            dataParameter.ParameterName = ParameterName;
            dataParameter.DbType = DbType;
            dataParameter.Direction = Direction;
            dataParameter.SourceColumn = SourceColumn;
            dataParameter.Value = Value;
            // Size and IsNullable are set only when the target type allows: IDataParameter has no
            // Size and its IsNullable is read-only, while IDbDataParameter adds Size and
            // DbParameter makes IsNullable settable.
            if (dataParameter is IDbDataParameter)
                ((IDbDataParameter)dataParameter).Size = Size;
            if (dataParameter is DbParameter)
                ((DbParameter)dataParameter).IsNullable = IsNullable;
        }
    }
}
