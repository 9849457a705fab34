using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportCategoryGroup
    {
        [DisplayName(AppTextID.ReportCategoryGroup_Default)]
        Default = 0,

        [DisplayName(AppTextID.ReportDefine_BasicAuditPackages)]
        BasicAuditPackages = 1,

        [DisplayName(AppTextID.ReportCategoryGroup_CyberAttack)]
        CyberAttack = 2,

        [DisplayName(AppTextID.ReportCategoryGroup_Microsoft365)]
        Microsoft365 = 3,
    }
}
