/*
 * Splits raw log handling into three separate interfaces. Move prepares logs for transfer and
 * Backup copies them remotely, and both return a BackupResult. Transfer returns nothing.
 */
using System.Security.Cryptography;
using ALog.Domain.Common;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets
{
    #region Prepare for Transfer
    public interface ITargetRawLogPrepareTransfer
    {
        BackupResult Move();
    }
    #endregion Prepare for Transfer

    #region Backup
    public interface ITargetRawLogRemoteBackup
    {
        BackupResult Backup();
    }
    #endregion Backup

    #region Transfer
    public interface ITargetRawLogTransfer
    {
        void Transfer();
    }
    #endregion Transfer
}
