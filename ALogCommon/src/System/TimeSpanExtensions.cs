/*
 * Formats a span as hours:minutes:seconds with the hours not wrapped at 24, so 26.5 hours gives
 * 26:30:00.
 */
using System;

namespace System
{
    public static class TimeSpanExtensions
    {
        public static string ToFormattedString(this TimeSpan ts)
        {
            return string.Format("{0:00}:{1:00}:{2:00}", (long)Math.Floor(ts.TotalHours), ts.Minutes, ts.Seconds);
        }

    }
}
