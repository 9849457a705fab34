namespace ALog.Domain.Common
{
    /// <summary>
    /// A path to reach a file from here together with the path of the same file on its own server.
    /// </summary>
    public class Pair<TAccess, TLocal>
    {
        public Pair(TAccess accessPath, TLocal localPath)
        {
            this.AccessPath = accessPath;
            this.LocalPath = localPath;
        }

        public TAccess AccessPath { get; private set; }

        public TLocal LocalPath { get; private set; }
    }
}
