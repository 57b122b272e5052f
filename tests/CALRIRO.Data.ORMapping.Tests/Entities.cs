/*
 * Declares the entities that the ORM tests map through attributes. Test and vwTest map the Test
 * table and the vwTest view, with the Guid column held in the property XGuid as primary key.
 * myTestValue maps the input and output parameters of the myTestValue procedure. Master and Detail
 * are joined by the relation named Lines for relation lookups. Properties without MFField, such as
 * dCreateDate, take whatever default mapping the ORM gives them.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CALRIRO.Data.ORMapping.Tests
{
    /// <summary>The table Test, declared as the ORMTest window declares its entities.</summary>
    [MFTable(TableName = "Test")]
    public class Test : MFActiveRecordBase<Test>
    {
        /// <summary>
        /// FieldName maps the property XGuid to the column Guid. The tests' conditions and
        /// GetPrimaryKey use the column name.
        /// </summary>
        [MFField(FieldName = "Guid", AllowNull = false, PrimaryKey = true)]
        public Guid XGuid { get; set; }
        [MFField(MaxLength = 50)]
        public string sID { get; set; }
        [MFField(MaxLength = 50)]
        public string sName { get; set; }
        public DateTime? dCreateDate { get; set; }
        [MFField(MaxLength = 50)]
        public string sCreateID { get; set; }
    }

    [MFView(ViewName = "vwTest", TableName = "Test")]
    public class vwTest : MFActiveRecordBase<vwTest>
    {
        [MFField(FieldName = "Guid", AllowNull = false, PrimaryKey = true)]
        public Guid XGuid { get; set; }
        public string sID { get; set; }
        public string sName { get; set; }
        public DateTime? dCreateDate { get; set; }
        public string sCreateID { get; set; }
    }

    [MFStored(StoredProcedureName = "myTestValue")]
    public class myTestValue : MFActiveStoredBase<myTestValue>
    {
        [MFStoredParameter(DbType = DbType.String, Size = 50)]
        public string Value { get; set; }
        /// <summary>
        /// The Output direction is why Data is read back after the procedure runs.
        /// </summary>
        [MFStoredParameter(DbType = DbType.String, Size = 50, Direction = ParameterDirection.Output)]
        public string Data { get; set; }
    }

    public class Master
    {
        [MFHasMany(RelationName = "Lines", DetailType = typeof(Detail))]
        public List<Detail> Details { get; set; }
    }

    public class Detail
    {
        [MFBelongsTo(RelationName = "Lines")]
        public Master Owner { get; set; }
    }
}
