/*
 * Builds parameterized Insert, Update, Delete and Select text for the DataTable given at
 * construction, reading its TableName, Columns and PrimaryKey afresh on every call, so later
 * schema or prefix changes show in the next statement. GetColumns turns each column into text
 * through a format pattern, and GetWhere joins the key columns with And.
 */
namespace CALRIRO.Core
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// 按DataTable的表名, 列和主键生成Insert, Update, Delete, Select语句.
    /// 值参数名为ParameterKey + 列名, Where中旧键值参数名为ParameterKey + OriginalKey + 列名.
    /// </summary>
    public class MFCommandBuilder
    {
        private DataTable mDataTable;

        public MFCommandBuilder(DataTable dataTable)
        {
            mDataTable = dataTable;
            // With these defaults, value parameters look like @sName and old-key parameters like
            // @Original_Guid.
            ParameterKey = "@";
            OriginalKey = "Original_";
        }

        public string ParameterKey { get; set; }

        public string OriginalKey { get; set; }

        private string GetWhere(string sKey)
        {
            List<string> list = new List<string>();
            foreach (DataColumn dc in mDataTable.PrimaryKey)
                list.Add(dc.ColumnName + " = " + sKey + dc.ColumnName);
            return " Where " + string.Join(" And ", list.ToArray());
        }

        private List<string> GetColumns(string sFormat)
        {
            List<string> list = new List<string>();
            foreach (DataColumn dc in mDataTable.Columns)
                list.Add(string.Format(sFormat, dc.ColumnName, ParameterKey));
            return list;
        }

        public string GetInsertSQL()
        {
            return "Insert Into " + mDataTable.TableName + " ( " + string.Join(" , ", GetColumns("{0}").ToArray())
                + " ) Values ( " + string.Join(" , ", GetColumns("{1}{0}").ToArray()) + " )";
        }

        public string GetUpdateSQL()
        {
            // Update and Delete match rows by the old key values, Select by the current ones: for
            // key Guid, Update ends with Where Guid = @Original_Guid and Select with Where Guid =
            // @Guid.
            return "Update " + mDataTable.TableName + " SET " + string.Join(" , ", GetColumns("{0} = {1}{0}").ToArray())
                + " " + GetWhere(ParameterKey + OriginalKey);
        }

        public string GetDeleteSQL()
        {
            return "Delete From " + mDataTable.TableName + GetWhere(ParameterKey + OriginalKey);
        }

        public string GetSelectSQL()
        {
            return "Select " + string.Join(" , ", GetColumns("{0}").ToArray()) + " From " + mDataTable.TableName + GetWhere(ParameterKey);
        }
    }
}
