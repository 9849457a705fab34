/*
 * Lazily converts a list of Grn_Table_Flags into each value's ToString text.
 */
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public static class ListGrn_Table_FlagsEx
    {
        public static IEnumerable<string> TostringItems(this List<Grn_Table_Flags> enumberlist)
        {
            // A null list yields an empty sequence, and because execution is deferred, this check
            // runs only on the first enumeration.
            if (enumberlist == null)
            {
                yield break;
            }
            foreach (var item in enumberlist)
            {
                yield return item.ToString();
            }
        }
    }
}
