/*
 * Holds the session CSV header names in the column order that AlogSession writes.
 */
namespace ALog.Domain.LogTargets.Oracle.Collector.DB
{
    public static class AlogSessionSt
    {
        public static string[] headitems = {"type","date","sessionid","module", "user", "machine", null};
    }
}
