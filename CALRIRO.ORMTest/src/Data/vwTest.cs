/*
 * Record that reads rows through view vwTest and saves them to table Test, as MFView names them;
 * XGuid binds column Guid as the non-null primary key, and each string allows at most 50
 * characters.
 */
using System;
using CALRIRO.Data.ORMapping;

namespace CALRIRO.Data.Interface
{
    /// <summary>
    /// 视图 vwTest (读取用视图, 保存用表 Test)
    /// </summary>
    [MFView(ViewName = "vwTest", TableName = "Test")]
    public class vwTest : MFActiveRecordBase<vwTest>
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
