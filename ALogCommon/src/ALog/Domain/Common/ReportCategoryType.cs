/*
 * Report category kinds with display text IDs. Values 3 to 5 carry the same display IDs as the
 * non-default ReportCategoryGroup members, but under different numbers.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportCategoryType
    {
        [DisplayName(AppTextID.Summary)]
        Summary = 0,

        [DisplayName(AppTextID.Watch)]
        Watch = 1,

        [DisplayName(AppTextID.RiskScoring)]
        RiskScoring = 2,

        [DisplayName(AppTextID.標準テンプレート)]
        BasicAuditPackages = 3,

		[DisplayName(AppTextID.サイバー攻撃自動検知パック)]
		CyberAttack = 4,

		[DisplayName(AppTextID.Microsoft365Package)]
		Microsoft365 = 5,
	}
}
