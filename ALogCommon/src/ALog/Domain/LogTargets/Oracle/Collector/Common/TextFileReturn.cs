/*
 * Text file read status: 0 success, 1 unmatched, -1 failure, -2 end of file.
 */
namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public enum TextFileReturn : int
    {
        TextFileReturn_OK = 0,
        TextFileReturn_UNMATCH = 1,
        TextFileReturn_NG = -1,
        TextFileReturn_EOF = -2,
    }
}
