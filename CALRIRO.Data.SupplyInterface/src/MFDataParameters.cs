using System;
using System.Collections.Generic;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 데이터베이스작업시 사용될 파라메터정보나
    /// 리턴되어 사용될 파라메터 정보를 리스트형식으로 저장하여
    /// 처리하는 교통 신호체계를 위한 파라메터만 처리하는 데이터 파라메터의 
    /// 처리를 위한 부분 클래스
    /// </summary>
    [Serializable]
    public class MFDataParameters : List<MFDataParameter>
    {
        #region - 이전버젼의 함수정보(예를 들어 ArrayList의 처리와 호완할 수 있게 처리하게하는 함수)

        /// <summary>
        /// 이름으로 매치 찾는 부분임.
        /// 이용을 위해서 CovertToOracleQuery에서 사용할 수 있게 해줌.
        /// </summary>
        /// <param name="name">이름</param>
        /// <returns>매치되는 이름에 대한 처리부분</returns>
        public MFDataParameter this[string name]
        {
            get
            {
                // This is a linear scan with an ordinal, case-insensitive match. If names repeat,
                // the first match wins. Null means no match, and the int indexer from List still
                // applies.
                foreach (MFDataParameter item in this)
                {
                    if (string.Equals(item.ParameterName, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return item;
                    }
                }
                return null;
            }
        }
        #endregion

    }
}
