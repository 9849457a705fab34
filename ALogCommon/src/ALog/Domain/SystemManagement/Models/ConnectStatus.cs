namespace ALog.Domain.SystemManagement.Models
{
    /// <summary>AgentのToolへの通信ステータスを表します。</summary>
    public enum ConnectStatus
    {
        /// <summary>未認証</summary>
        Unknown = 0,
        /// <summary>接続正常</summary>
        Online,
        /// <summary>接続不可</summary>
        Offline,
    }
}
