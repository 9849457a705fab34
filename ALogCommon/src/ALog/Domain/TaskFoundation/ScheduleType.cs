/*
 * Kind of schedule, numbered from Repeat = 1, so 0 names no member.
 */
using Quartz;

namespace ALog.Domain.TaskFoundation
{
    /// <summary>
    /// 実行時刻を無条件で指定する際の種別を指定します。
    /// </summary>
    public enum ScheduleType
    {
        Repeat = 1,
        Daily,
        Weekly,
        Monthly,
        OneTime,
    }
}
