/*
 * Abstract base with no members, deriving from MarshalByRefObject so instances cross application
 * domains by reference.
 */
using System;
using CALRIRO.Core;
using CALRIRO.Data.SupplyInterface;

namespace CALRIRO.Data.ORMapping
{
    /// <summary>
    /// 系统类
    /// </summary>
    public abstract class MFActiveRecordBaseX : MarshalByRefObject
    {
        protected MFActiveRecordBaseX()
        { }
    }
}
