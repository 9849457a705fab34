/*
 * Report periods; numbering starts at 1, so no member is zero, and display names are literal
 * strings.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportScopeType
    {
        [DisplayName("daily")]
        Daily = 1,
        [DisplayName("weekly")]
        Weekly = 2,
        [DisplayName("monthly")]
        Monthly = 3,
    }
}
