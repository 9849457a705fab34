/*
 * Groups of report categories, each tagged with the text ID for its display name; Default is 0.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportCategoryGroup
    {
        [DisplayName(AppTextID.ReportCategoryGroup_Default)]
        Default = 0,

        [DisplayName(AppTextID.標準テンプレート)]
        BasicAuditPackages = 1,

        [DisplayName(AppTextID.サイバー攻撃自動検知パック)]
        CyberAttack = 2,

        [DisplayName(AppTextID.Microsoft365Package)]
        Microsoft365 = 3,
    }
}
