using RenreNor.Domain.Common;

namespace RenreNor.Domain.LogTargets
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
