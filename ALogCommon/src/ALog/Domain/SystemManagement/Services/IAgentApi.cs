/*
 * Lists the operations the agent exposes to a remote caller. These are echo and exception test
 * calls, target create, read, update and delete, and task run, toggle and cancel. They also cover
 * event log policy, folder audit settings, unread system notices, master account updates, support
 * data and the configuration schema. Targets are addressed by target ID, tasks by task ID, and
 * folder audit cancellation by path. Adding, updating and deleting a target return a
 * UseCaseResult, while most other writes return nothing. Per the AddLogTarget remark, callers must
 * confirm that adding is allowed before calling it.
 */
using System.Collections.Generic;
using ALog.Domain.Common;
using ALog.Domain.LogTargets;
using ALog.Domain.LogTargets.Common.Auditor;
using ALog.Domain.LogTargets.Windows.Auditor;
using ALog.Domain.SystemManagement.Models;

namespace ALog.Domain.SystemManagement.Services
{
    /// <summary>
    /// エージェント側の公開機能を提供するAPIの定義
    /// </summary>
    public interface IAgentApi
    {
        #region ウォームアップ

        /// <summary>
        /// テスト用。文字列を逆順に構成して返します
        /// </summary>
        /// <param name="echoSrc">入力文字列データ</param>
        string ReverseEcho(string echoSrc);

        /// <summary>
        /// テスト用。サーバ側から例外を発生させる機能
        /// </summary>
        /// <param name="reason">発生させる理由</param>
        void ThrowException(string reason);

        #endregion ウォームアップ

        #region ターゲットCRUD

        /// <summary>
        /// 全てのログターゲットを発見します
        /// </summary>
        /// <returns></returns>
        List<CompoundLogTargetConfig> FindAllLogTargets();

        /// <summary>指定のIDを持つログターゲットの情報を発見します。</summary>
        CompoundLogTargetConfig FindLogTarget(string targetID);

        /// <summary>
        /// 指定のIDを持つログターゲットの設定で動作する
        /// ALogのバージョンを返します。
        /// </summary>
        System.Version GetTargetVersion(string targetID);

        /// <summary>
        /// ログターゲットを作成します
        /// 作成できる総数や、ターゲット型毎の上限数などの制限が
        /// 反映されるため、add前にはこのAPIが利用可能かどうかを
        /// 確認する必要があります。
        /// </summary>
        UseCaseResult AddLogTarget(CompoundLogTargetConfig config);

        /// <summary>指定のログターゲット情報で上書きを行います</summary>
        UseCaseResult UpdateLogTarget(CompoundLogTargetConfig config);

        /// <summary>
        /// 指定のログターゲット設定における
        /// ALogが操作するSQL Server監査が製品として想定しているかを
        /// 確認します。
        /// 監査が想定通りならtrue、監査が存在しない、
        /// もしくは異常であればfalseになります。
        /// status = proper/improper_exist/improper_not_exist
        /// </summary>
        bool IsAuditSetAsExpected(string targetId);

        /// <summary>指定のIDを持つログターゲットを削除します</summary>
        UseCaseResult DeleteLogTarget(string targetID);

        /// <summary>
        /// Takes only a target ID and returns nothing, unlike DeleteLogTarget, which reports a
        /// UseCaseResult.
        /// </summary>
        void DeleteAuidt(string targetID);

        /// <summary>指定のタスクIDを持つ収集機能を即時実行させます</summary>
        void ExecuteTask(string taskId);

        /// <summary>
        /// The enabled flag carries the wanted state for the target's task.
        /// </summary>
        void ToggleTaskStatus(string targetID, bool enabled);

        /// <summary>
        /// Same shape as ICompoundTargetRepository.UpdateManagerName: a target ID and the new
        /// manager name.
        /// </summary>
        void UpdateManagerName(string id, string managerName);

        /// <summary>
        /// Takes a whole compound config, like UpdateLogTarget, but returns no UseCaseResult.
        /// </summary>
        void UpdateAudit(CompoundLogTargetConfig config);

        #endregion ターゲットCRUD

        #region 監査ラッパー

        /// <summary>
        /// 指定のIDを持つターゲットにおいて
        /// Windowsイベントログが使用すべきポリシーの値を取得します
        /// </summary>
        EventLogConfigParameterCollection GetEventLogConfigRecommended(string targetID);

        /// <summary>
        /// 指定のIDを持つターゲットにおいて
        /// Windowsイベントログポリシーの現在の値を取得します
        /// </summary>
        EventLogConfigParameterCollection GetEventLogConfig(string targetID);

        /// <summary>
        /// 指定のIDを持つターゲットにおけるWindowsイベントログポリシーを
        /// 指定の値で更新します
        /// </summary>
        void UpdateEventLogConfig(string targetID, EventLogConfigParameter elogInfo);

        #endregion 監査ラッパー

        #region お知らせ情報

        /// <summary>未確認のシステムのお知らせ情報を持っているか</summary>
        bool HasNothingToDo();

        /// <summary>未確認のシステムのお知らせ情報</summary>
        List<SystemLogEntity> FindUnreadSystemLog();

        /// <summary>引数で指定したお知らせ情報以前のお知らせを確認済みにマークします</summary>
        void MarkSystemLogAsRead(long lastReadInstanceID);

        #endregion お知らせ情報

        #region 追加

        /// <summary>
        /// Looked up by target ID, whereas GetTargetTaskResult below is looked up by task ID.
        /// </summary>
        ServerStatus GetTargetStatus(string targetID);

        /// <summary>
        /// 収集タスクのの単回実行結果を発見します
        /// </summary>
        TaskResult GetTargetTaskResult(string taskId);

        /// <summary>
        /// ターゲット共通アカウントを更新します
        /// </summary>
        void UpdateMasterAccount(Account account);

        /// <summary>
        /// 指定フォルダの監査設定を行います。
        /// </summary>
        void SetFolderAudit(DetailedFolderStatus folderStatus);

        /// <summary>
        /// 指定フォルダの監査情報を取得します。
        /// </summary>
        DetailedFolderStatus GetFolderAudit(string targetID, string folderPath);

        /// <summary>
        /// 指定フォルダの監査情報請求を、Agent側でキャンセルさせます。
        /// </summary>
        void CancelSetFolderAudit(string path);

        #endregion

        /// <summary>
        /// サポートセンターに送る各種情報を構築し提供します。
        /// </summary>
        FileMessage AssembleAndFetchSupportData();

        /// <summary>
        /// ターゲット画面の編集画面の入力支援を行う、
        /// 構成情報の定義を取得します。
        /// </summary>
        List<OptionSchemaAttribute> GetConfigurationSchema(string targetID);

        /// <summary>
        /// 起動している収集タスクをキャンセルさせます
        /// </summary>
        void CancelTask(string taskId);

        /// <summary>
        /// 収集機能が収集できることを機能をテストします
        /// </summary>
        void TestCollectability(CompoundLogTargetConfig config);
    }
}
