using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum TimeSeriesSummaryType
    {
		[DisplayName("")]
		None = 0,

		[DisplayName(AppTextID.TimeSeriesSummaryType_Total)]
        Total = 1,

        [DisplayName(AppTextID.TimeSeriesSummaryType_Shift)]
        Shift = 2,
    }
}
