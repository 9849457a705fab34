/*
 * Sorts export results: Fail and Undefined count as failure and only Success as having a result,
 * so an empty-file success is neither.
 */
namespace ALog.Domain.LogTargets.Common.Collector
{
    public static class ExportFileResultEnumExtentions
    {
        public static bool IsExportFileFail(this ExportFileResultEnum result)
        {
            return (result == ExportFileResultEnum.Fail || result == ExportFileResultEnum.Undefined);
        }
        public static bool HasExportFileResult(this ExportFileResultEnum value)
        {
            return (value == ExportFileResultEnum.Success);
        }
    }
}
