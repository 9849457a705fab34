/*
 * Status codes for CSV reading. CsvReturn_EOF equals CsvReturn_NG at -1, so the value alone cannot
 * tell them apart.
 */
namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public enum CsvReturn : int
    {
        CsvReturn_OK = 0,

        CsvReturn_NG = -1,
        CsvReturn_EOF = -1,

        CsvReturn_ITEMCOUNT_UNMATCH = 10,
        CsvReturn_SIZEOVER=  11,
        CsvReturn_ALLOCERR = 12,
    }
}
