/*
 * Record bound only to table Test, with the same five fields as vwTest: XGuid maps column Guid as
 * non-null primary key, strings carry MaxLength 50, dCreateDate may be null.
 */
using System;
using CALRIRO.Data.ORMapping;

namespace CALRIRO.Data.Interface
{
    /// <summary>
    /// 表 Test (GetTable 用)
    /// </summary>
    [MFTable(TableName = "Test")]
    public class xTest : MFActiveRecordBase<xTest>
    {
        [MFField(FieldName = "Guid", AllowNull = false, PrimaryKey = true)]
        public Guid XGuid { get; set; }
        [MFField(MaxLength = 50)]
        public string sID { get; set; }
        [MFField(MaxLength = 50)]
        public string sName { get; set; }
        [MFField]
        public DateTime? dCreateDate { get; set; }
        [MFField(MaxLength = 50)]
        public string sCreateID { get; set; }
    }
}
