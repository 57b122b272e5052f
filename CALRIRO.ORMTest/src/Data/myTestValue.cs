/*
 * Describes stored procedure myTestValue by attributes: Value goes in as an input string parameter
 * and Data, marked Output, takes the output value; both are DbType.String, size 50.
 */
using System.Data;
using CALRIRO.Data.ORMapping;

namespace CALRIRO.Data.Interface
{
    /// <summary>
    /// 存储过程 myTestValue(IN Value, OUT Data)
    /// </summary>
    [MFStored(StoredProcedureName = "myTestValue")]
    public class myTestValue : MFActiveStoredBase<myTestValue>
    {
        [MFStoredParameter(DbType = DbType.String, Size = 50)]
        public string Value { get; set; }
        [MFStoredParameter(DbType = DbType.String, Size = 50, Direction = ParameterDirection.Output)]
        public string Data { get; set; }
    }
}
