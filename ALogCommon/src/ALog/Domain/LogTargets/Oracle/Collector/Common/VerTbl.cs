namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// Formatテーブル
    /// </summary>
    public struct VerTbl
    {
        /// <summary>文字書式(21文字固定)</summary>
        public string verstr;
        /// <summary>内部書式ID</summary>
        public eFormatVerId fmtverid;
    }
}
