/*
 * Plain holder for the class-level SQL settings that MFDataTransfer.GetClassSQLInfo reads from an
 * MFTable or MFView attribute. It has no logic, and every property stays null when the class has
 * neither attribute.
 */
namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 类的SQL信息(由MFTable或MFView特性取得)
    /// </summary>
    public class MFDataClassSQLAttInfo
    {
        /// <summary>
        /// Where and OrderBy are copied unchanged from the attribute.
        /// </summary>
        private string _Where;
        public string Where
        {
            get { return _Where; }
            set { _Where = value; }
        }

        private string _OrderBy;
        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }

        private string _SQL;
        public string SQL
        {
            get { return _SQL; }
            set { _SQL = value; }
        }

        /// <summary>
        /// 查询用的表或视图名
        /// </summary>
        private string _TableViewName;
        /// <summary>
        /// For an MFView class this comes from ViewName, and for an MFTable class from TableName.
        /// In both cases it falls back to the class name when the attribute value is null.
        /// </summary>
        public string TableViewName
        {
            get { return _TableViewName; }
            set { _TableViewName = value; }
        }

        /// <summary>
        /// 保存用的表名
        /// </summary>
        private string _TableName;
        public string TableName
        {
            get { return _TableName; }
            set { _TableName = value; }
        }
    }
}
