namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// 書式バージョン情報
    /// </summary>
    public struct Vert
    {
        /// <summary>書式桁数(マクロ)</summary>
        // text decodeで使用しているので、char型にしないと
        public char verstr;
        /// <summary>書式ID (マクロ)</summary>
        public eFormatVerId fmtverid;
    }
}
