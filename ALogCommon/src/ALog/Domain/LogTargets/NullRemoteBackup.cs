/*
 * Logs that a backup was requested and returns a default BackupResult without backing anything up.
 */
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    public class NullRemoteBackup : ITargetRawLogRemoteBackup
    {
        public BackupResult Backup()
        {
            InternalLog.GetLogger().Info("NullBackup.Backup() was called. Do nothing.");
            return new BackupResult();
        }
    }
}
