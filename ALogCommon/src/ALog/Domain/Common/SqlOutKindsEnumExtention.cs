/*
 * Turns a SqlOutKinds flag set into readable text, and tests whether a value holds at least one of
 * several flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common
{
    public static class SqlOutKindsEnumExtention
    {
        public static string ToDisplay(this SqlOutKinds outKinds)
        {
            // Each set member is listed in value order. DBSelect | DBInsert gives "DBSelect,
            // DBInsert"; a value with all eight operation bits also lists "All" after DBRawSql,
            // since All's bits are then all present.
            return Enum.GetValues(typeof(SqlOutKinds))
                        .Cast<SqlOutKinds>()
                        .Where(k => outKinds.HasFlag(k) && k != SqlOutKinds.Undefined)
                        .Select(k => k.ToString())
                        .ConcatWith(", ");
        }

        /// <summary>
        /// いずれかのフラグを持っていればtrue
        /// </summary>
        public static bool HasFlag(this SqlOutKinds value, params SqlOutKinds[] flags)
        {
            // An empty flags array gives false, and Undefined always matches because (value & 0)
            // == 0.
            return flags.Any(flag => (value & flag) == flag);
        }
    }
}
