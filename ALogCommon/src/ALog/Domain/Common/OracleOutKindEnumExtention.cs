/*
 * Formats an OracleOutKind flag value as the comma-separated names of every defined member whose
 * bits are all set in it, leaving out Undefined; combined members whose bits are all set are
 * listed too.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common
{
    public static class OracleOutKindEnumextention
    {
        public static string ToDisplay(this OracleOutKind OracleOutKind)
        {
            return Enum.GetValues(typeof(OracleOutKind))
                        .Cast<OracleOutKind>()
                        .Where(k => OracleOutKind.HasFlag(k) && k != OracleOutKind.Undefined)
                        .Select(k => k.ToString())
                        .ConcatWith(", ");
        }

        public static bool HasFlag(this OracleOutKind value, OracleOutKind flag)
        {
            return (value & flag) == flag;
        }
    }
}
