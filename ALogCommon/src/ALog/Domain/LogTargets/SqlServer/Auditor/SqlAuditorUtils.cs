/*
 * Escapes a filter for a SQL LIKE pattern: quotes are doubled, [, % and _ are made literal, then *
 * becomes %, so a*_b gives a%[_]b.
 */
using System;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    public static class SqlAuditorUtils
    {
        public static string EscapeFilterValue(string filter)
        {
            string newFilter = filter
                .Replace("'", "''")
                .Replace("[", "[[]")
                .Replace("%", "[%]")
                .Replace("_", "[_]")
                .Replace("*", "%");

            return newFilter;
        }
    }
}
