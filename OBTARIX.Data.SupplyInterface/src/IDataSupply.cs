/*
 * Adds to IDataHelper a static connection string and a transaction for a connection the caller
 * passes.
 */
using System.Data;

namespace OBTARIX.Data.SupplyInterface
{
    /// <summary>
    /// 数据供应接口, DataManager通过它转发调用给插件(数据供应类)
    /// </summary>
    public interface IDataSupply : IDataHelper
    {
        string GetStaticConnectString();
        IDbTransaction GetTransaction(IDbConnection Connection);
    }
}
