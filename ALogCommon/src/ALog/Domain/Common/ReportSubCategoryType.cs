/*
 * Report subcategories; None uses a literal display name while the others use text IDs.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ReportSubCategoryType
    {
        [DisplayName("None")]
        None = 0,

        [DisplayName(AppTextID.ファイルサーバサブカテゴリ)]
        FileServer = 1,

        [DisplayName(AppTextID.ADサーバサブカテゴリ)]
        ADServer = 2,

        [DisplayName(AppTextID.DBサブカテゴリ)]
        DB = 3,
    }
}
