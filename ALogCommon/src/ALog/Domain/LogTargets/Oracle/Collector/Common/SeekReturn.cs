namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// Seek status codes: 0 success, 1 unmatched, -1 failure, and 10 to 12 specific open, format or
    /// allocation errors.
    /// </summary>
    public enum SeekReturn : int
    {
        SeekReturn_OK = 0,
        SeekReturn_UNMATCH = 1,
        SeekReturn_NG = -1,
        SeekReturn_OPENERR = 10,
        SeekReturn_FORMATERR = 11,
        SeekReturn_ALLOCERR = 12,
    }
}
