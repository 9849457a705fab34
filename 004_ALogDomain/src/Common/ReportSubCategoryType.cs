using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportSubCategoryType
    {
        [DisplayName("None")]
        None = 0,

        [DisplayName(AppTextID.ReportSubCategoryType_FileServer)]
        FileServer = 1,

        [DisplayName(AppTextID.ReportSubCategoryType_ADServer)]
        ADServer = 2,

        [DisplayName(AppTextID.ReportSubCategoryType_DB)]
        DB = 3,
    }
}
