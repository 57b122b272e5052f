/*
 * Holds the base-class name prefix that MFActiveRecordReflect searches for when resolving finders.
 */
using CALRIRO.Core;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    #region 提示信息内容
    public class MFActiveRecordResource
    {
        public const string MFActiveRecordBase = "MFActiveRecordBase";
    }
    #endregion
}
