/*
 * Upper-cases Oracle filter values with the current culture and drops null and empty entries, so
 * ["abc", ""] becomes ["ABC"]; a null list returns null.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.Common
{
    /// <summary>
    /// ORACLE関連のユーティリティ
    /// </summary>
    public static class OraUtil
    {
        public static List<string> FilterToUpper(List<string> FilterValue)
        {
            if (FilterValue == null)
            {
                return null;
            }

            List<string> result = new List<string>();

            foreach (string val in FilterValue)
            {
                if (string.IsNullOrEmpty(val))
                {
                    continue;
                }
                result.Add(val.ToUpper());
            }
            return result;
        }
    }
}
