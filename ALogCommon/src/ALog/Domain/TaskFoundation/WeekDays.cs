/*
 * Bit flags for days with Sunday as the lowest bit. Everyday 0x7F sets all seven bits, and
 * Monday|Friday gives 2|32 = 34.
 */
using System;
using Quartz;

namespace ALog.Domain.TaskFoundation
{
    #region enum
    /// <summary>曜日を表現する種別を指定します。</summary>
    [Flags]
    public enum WeekDays
    {
        NoDay = 0,
        Sunday = 1 << 0,
        Monday = 1 << 1,
        Tuesday = 1 << 2,
        Wednesday = 1 << 3,
        Thursday = 1 << 4,
        Friday = 1 << 5,
        Saturday = 1 << 6,
        Everyday = 0x7F,
    }
    #endregion
}
