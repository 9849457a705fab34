/*
 * Breakdown of a report scope; None is zero.
 */
namespace ALog.Domain.Common
{
    public enum ReportScopeDetail
    {
        None = 0,
        Daily = 1,
        DayOfWeekBy=2,
        Hourly = 3,
    }
}
