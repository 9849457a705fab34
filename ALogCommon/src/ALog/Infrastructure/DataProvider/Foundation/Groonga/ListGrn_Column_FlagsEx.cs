/*
 * Lazily turns a sequence of Grn_Column_Flags values into their string names, and yields an empty
 * sequence instead of throwing when the input is null.
 */
using System.Collections.Generic;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// 表示系　拡張メソッド
    /// </summary>
    public static class ListGrn_Column_FlagsEx
    {
        public static IEnumerable<string> TostringItems(this IEnumerable<Grn_Column_Flags> enumberlist)
        {
            if (enumberlist == null)
                yield break;
            else
            {
                foreach (var item in enumberlist)
                {
                    yield return item.ToString();
                }
            }
        }
    }
}
