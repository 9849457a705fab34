/*
 * Column key names shared by report data. The constant Percentage, unlike the others, has no Key
 * suffix.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public static class ReportDefine
    {
        public const string RowNoKey = "RowNo";
        public const string ItemNameKey = "MainItemName";
        public const string SecondItemNameKey = "AdditionalItemName";
        public const string TotalNumKey = "TotalNum";
        public const string Percentage = "Percentage";
    }
}
