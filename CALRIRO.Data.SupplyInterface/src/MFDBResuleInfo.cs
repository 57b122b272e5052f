/*
 * Database result that adds a serialized parameter list to the base result's fields.
 */
using System;
using System.Runtime.Serialization;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 데이터베이스에서 사용되는 MFQueryInfo의 결과값에 대한 정보임.
    /// </summary>
    [SerializableAttribute]
    [DataContractAttribute]
    public class MFDBResuleInfo : MFResuleInfo
    {
        #region - 데이터콘텍스트에서 파라메터를 처리하기 위한 부분

        /// <summary>
        /// A public field, not a property, left null until assigned.
        /// </summary>
        [DataMemberAttribute]
        public MFDataParameters DataParameters;
        
        #endregion

    }
}
