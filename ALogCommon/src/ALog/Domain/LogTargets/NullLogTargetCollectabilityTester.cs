namespace ALog.Domain.LogTargets
{
    /// <summary>
    /// このクラスは空実装です。
    /// ログ収集対象の確認機能を備えていない機種で利用します。
    /// </summary>
    public class NullLogTargetCollectabilityTester : ILogTargetCollectabilityTester
    {
        /// <summary>
        /// ログ収集対象の確認を実行します。
        /// </summary>
        public void Execute(){}
    }
}
