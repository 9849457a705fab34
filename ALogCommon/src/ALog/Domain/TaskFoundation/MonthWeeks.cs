/*
 * Bit flags for weeks of the month. EveryWeek 0x1F sets all five bits, and FirstWeek|LastWeek
 * gives 1|16 = 0x11.
 */
using System;
using Quartz;

namespace ALog.Domain.TaskFoundation
{
    #region Enum
    /// <summary>月中の週を表現する種別を指定します。</summary>
    [Flags]
    public enum MonthWeeks
    {
        NoWeek = 0,
        FirstWeek = 1 << 0,
        SecondWeek = 1 << 1,
        ThirdWeek = 1 << 2,
        ForthWeek = 1 << 3,
        LastWeek = 1 << 4,
        EveryWeek = 0x1F,
    }
    #endregion
}
