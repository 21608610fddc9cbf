/*
 * Returns a new random GUID in its default 36-character, hyphenated, lowercase form.
 */
using System;

namespace BRIROVIA.Kernel
{
    public static class UuidHelper
    {
        //新的 GUID 字符串（带 "-"）
        public static string NewUuidString()
        {
            return Guid.NewGuid().ToString();
        }
    }
}
