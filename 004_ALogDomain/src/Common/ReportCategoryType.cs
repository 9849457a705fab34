using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportCategoryType
    {
        [DisplayName(AppTextID.ReportCategoryType_Summary)]
        Summary = 0,

        [DisplayName(AppTextID.ReportCategoryType_Watch)]
        Watch = 1,

        [DisplayName(AppTextID.ReportCategoryType_RiskScoring)]
        RiskScoring = 2,

        [DisplayName(AppTextID.ReportDefine_BasicAuditPackages)]
        BasicAuditPackages = 3,

		[DisplayName(AppTextID.ReportCategoryGroup_CyberAttack)]
		CyberAttack = 4,

		[DisplayName(AppTextID.ReportCategoryGroup_Microsoft365)]
		Microsoft365 = 5,
	}
}
