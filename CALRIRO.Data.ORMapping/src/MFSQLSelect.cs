/*
 * Turns a column list, table name and column-value conditions into Select text, writing each value
 * as an SQL literal rather than a parameter. CreateSQL and GetSQLSelect both pass values through
 * GetSQLValue, which chooses between NULL, bare numbers and quoted text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 生成Select语句. 值以字面量写入语句(字符串加引号, 其中的引号双写).
    /// </summary>
    public class MFSQLSelect
    {
        private MFSQLColumns _Column = new MFSQLColumns();
        public MFSQLColumns Column
        {
            get { return _Column; }
        }

        /// <summary>
        /// 条件: 列名 = 值, 以 And 连接
        /// </summary>
        private Dictionary<string, object> _Where = new Dictionary<string, object>();
        /// <summary>
        /// Returns the live dictionary, so callers add conditions to it; each key appears once.
        /// </summary>
        public Dictionary<string, object> Where
        {
            get { return _Where; }
        }

        private string _TableName;
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }

        public string CreateSQL()
        {
            List<string> columns = new List<string>();
            foreach (MFSQLColumn column in Column)
                columns.Add(column.Name);
            string sql = "Select " + string.Join(" , ", columns.ToArray()) + " From " + TableName;
            List<string> wheres = new List<string>();
            foreach (KeyValuePair<string, object> item in Where)
                wheres.Add(item.Key + " = " + GetSQLValue(item.Value));
            // With no conditions the Where clause is left out; e.g. columns Guid and sName, table
            // Test and {sID: "A'1", n: 5} give Select Guid , sName From Test Where sID = 'A''1'
            // And n = 5.
            if (wheres.Count > 0)
                sql += " Where " + string.Join(" And ", wheres.ToArray());
            return sql;
        }

        /// <summary>
        /// 把值依次写入语句中的 ? 处
        /// </summary>
        public static string GetSQLSelect(string sql, params object[] args)
        {
            StringBuilder result = new StringBuilder();
            int i = 0;
            foreach (char c in sql)
            {
                // Each ? in sql takes the next argument in order, so args needs at least as many
                // items as there are ? marks; extra ones are ignored.
                if (c == '?')
                    result.Append(GetSQLValue(args[i++]));
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        /// <summary>
        /// 值的SQL字面量: 数字原样, 日期和其他值加引号
        /// </summary>
        public static string GetSQLValue(object value)
        {
            if (value == null || value is DBNull)
                return "NULL";
            TypeCode code = Type.GetTypeCode(value.GetType());
            // TypeCode SByte through Decimal covers the integer types, Single, Double and Decimal;
            // Boolean and Char lie outside, so true becomes 'True'.
            if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is DateTime)
                value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            return "'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
