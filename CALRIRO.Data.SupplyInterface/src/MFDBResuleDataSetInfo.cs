/*
 * Extends a database result with a DataSet; Assign copies the base result fields from another
 * result into this one, letting a plain result be upgraded to one that carries data.
 */
using System;
using System.Runtime.Serialization;

namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 결과값중 dataset이 있는부분에 대한 처리에 대한 부분임.
    /// </summary>
    [SerializableAttribute]
    [DataContractAttribute]
    public class MFDBResuleDataSetInfo : MFDBResuleInfo
    {
        #region - Dataset에 대한 처리에 대한 부분
        
        private System.Data.DataSet m_ResultDataSet;

        [DataMemberAttribute]
        public System.Data.DataSet ResultDataSet
        {
            set { m_ResultDataSet = value; }
            get { return m_ResultDataSet; }
        }

        #endregion

        /// <summary>
        /// dbresultdatasetinfo정보의 Assign
        /// </summary>
        /// <param name="resuleInfo">올수있는 정보</param>
        public void Assign(MFDBResuleInfo resuleInfo)
        {
            // Only the base fields are copied, so ResultDataSet keeps its current value and must
            // be set separately; a null argument throws here.
            this.Code = resuleInfo.Code;
            this.Count = resuleInfo.Count;
            this.Message = resuleInfo.Message;
            this.IsSuccess = resuleInfo.IsSuccess;
            // Copies the reference, so both results share one parameter list and changes through
            // either are seen by the other.
            this.DataParameters = resuleInfo.DataParameters;
        }
    }
}
