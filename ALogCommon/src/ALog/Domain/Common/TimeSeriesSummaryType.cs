/*
 * How time series figures are summarized; None has an empty display name.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum TimeSeriesSummaryType
    {
		[DisplayName("")]
		None = 0,

		[DisplayName(AppTextID.ReportTimeSeriesSummaryTypeTotal)]
        Total = 1,

        [DisplayName(AppTextID.ReportTimeSeriesSummaryTypeShift)]
        Shift = 2,
    }
}
