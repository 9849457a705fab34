namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class TargetDb
    {
        /// <summary>
        /// FTPの使用有無
        /// trueの場合、FTPを使って収集
        /// </summary>
        public bool isFtp;

        /// <summary>
        /// SFTPの使用有無
        /// trueの場合、SFTPを使って収集
        /// </summary>
        public bool isSFtp;

        /// <summary>
        /// イベントログの場合はtrue
        /// </summary>
        public bool isEVT;

		/// <summary>
		/// データベースの場合はtrue
		/// </summary>
		public bool isDB;


        /// <summary>
        /// エントリフォーマットのバージョンID
        /// </summary>
        public eFormatVerId verid;
	}
}
