/*
 * A settable holder for three byte counts and a directory name; nothing here computes or checks
 * them, so keeping them consistent is up to whoever fills them in.
 */
namespace ALog.Domain.Common
{
    /// <summary>
    /// Drive容量情報格納用
    /// </summary>
    public class DriveSpaceInfo
    {
        public long FreeBytesAvailable { get; set; }
        public long TotalNumberOfBytes { get; set; }
        public long TotalNumberOfFreeBytes { get; set; }
        public string DirectoryName { get; set; }

        /// <summary>
        /// リフレクション対策にデフォルトコンストラクタ
        /// </summary>
        public DriveSpaceInfo ()
        {
        }
    }
}
