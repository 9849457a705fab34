namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// エラー番号と管理ログのメッセージコードの組
    /// </summary>
    public struct ErrorStruct
    {
        /// <summary>エラー番号</summary>
        public ALogErrorNo errorNo;
        /// <summary>管理ログのメッセージコード</summary>
        public uint localMessageCode;
    }
}
