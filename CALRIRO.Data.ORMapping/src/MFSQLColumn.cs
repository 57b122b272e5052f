/*
 * Wraps one column name for MFSQLSelect, which writes Name as-is into its select list without
 * quoting.
 */
namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 列
    /// </summary>
    public class MFSQLColumn
    {
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public MFSQLColumn(string columnName)
        {
            Name = columnName;
        }
    }
}
