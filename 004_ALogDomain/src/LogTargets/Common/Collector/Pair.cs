namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// 収集対象ファイルの、アクセスに使うパスとサーバー上のパスの組
    /// </summary>
    public class Pair<TAccess, TLocal>
    {
        public TAccess AccessPath { get; }
        public TLocal LocalPath { get; }

        public Pair(TAccess accessPath, TLocal localPath)
        {
            AccessPath = accessPath;
            LocalPath = localPath;
        }
    }
}
