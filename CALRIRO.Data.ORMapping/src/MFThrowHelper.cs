/*
 * Throws a bare ArgumentException carrying no message or parameter name.
 */
using System;

namespace CALRIRO.Data.ORMapping
{
    public static class MFThrowHelper
    {
        public static void ThrowArgumentException()
        {
            throw new ArgumentException();
        }
    }
}
