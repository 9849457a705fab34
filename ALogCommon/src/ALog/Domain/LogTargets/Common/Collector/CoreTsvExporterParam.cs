namespace ALog.Domain.LogTargets.Common.Collector
{
    public struct CoreTsvExporterParam {
        /// <summary>
        /// エクスポートファイルの出力先名称
        /// </summary>
        public string ExportFileName;

        /// <summary>
        /// コアサーバ名
        /// </summary>
        public string ServerName;

        /// <summary>
        /// エクスポートログの開始行ID
        /// </summary>
        public EventLogCursol StartPosition;

        /// <summary>
        /// エクスポートログの終端行ID
        /// </summary>
        public EventLogCursol EndPosition;

        /// <summary>
        /// ダンプ時のログ総数
        /// </summary>
        public ulong lineCount;
    }         
}
