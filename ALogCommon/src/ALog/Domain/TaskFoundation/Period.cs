/*
 * Chooses day or week granularity; Day has value 0 and Week value 1.
 */
using System;
using Quartz;

namespace ALog.Domain.TaskFoundation
{
    #region enum
    /// <summary>
    /// 一週間単位での表現時に使用する期間情報の種別を指定します。
    /// </summary>
    [Flags]
    public enum Period
    {
        Day,
        Week,
    }
    #endregion
}
