using ALog.Domain.Common;
using ALog.Domain.LogTargets;

namespace ALog.Domain.SystemManagement.Services
{
    /// <summary>
    /// エージェント機能のクライアント表現
    /// </summary>
    public interface IAgentClient
    {
        /// <summary>
        /// 指定のログターゲット設定を利用して、
        /// ALog.Agentのリモート接続を開始する
        /// </summary>
        IAgentApiClient Open(LogTargetConfig targetConfig, bool reconnect = false);
    }
}
