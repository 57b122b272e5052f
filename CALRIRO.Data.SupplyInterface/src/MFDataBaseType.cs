/*
 * Three kinds with implicit values: MySQL 0, Oracle 1, SQLite 2.
 */
namespace CALRIRO.Data.SupplyInterface
{
    /// <summary>
    /// 数据供应器的数据库种类.
    /// </summary>
    public enum MFDataBaseType
    {
        MySQL,
        Oracle,
        SQLite
    }
}
