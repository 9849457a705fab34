namespace ALog.Domain.SystemManagement.Models
{
    /// <summary>
    /// ログターゲット有効化についての動作モード
    /// </summary>
    public enum OperationMode
    {
        /// <summary>
        /// ターゲットの現在の状態に従い、
        /// 状態を検証後に変更を適用する
        /// 途中でエラーがあった場合、処理は中断され
        /// 監査により変更されたシステム設定はロールバックされる
        /// </summary>
        Normal,
        /// <summary>
        /// ターゲットの現在の状態にかかわらず、
        /// 状態を検証せずに変更を適用する
        /// 途中でエラーがあった場合、ログに記録され、処理が続行される
        /// </summary>
        Forcibly,
        /// <summary>
        /// システム設定の変更を行わず、
        /// ターゲットの状態を検証し差し支えがなければ有効化する
        /// </summary>
        Fallback,
    }
}
