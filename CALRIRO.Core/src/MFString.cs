/*
 * Offers a null-aware, ordinal, case-insensitive string comparison.
 */
namespace CALRIRO.Core
{
    using System;

    /// <summary>
    /// 字符串处理类.
    /// </summary>
    public class MFString
    {
        /// <summary>
        /// ##不区分大小写比较两个字符串, 任一为null时不相等.
        /// </summary>
        public static bool ComparerNoCase(string sFirst, string sSecond)
        {
            // Two nulls also count as unequal here, whereas string.Equals alone would return true.
            if (sFirst == null || sSecond == null) return false;
            return string.Equals(sFirst, sSecond, StringComparison.OrdinalIgnoreCase);
        }
    }
}
