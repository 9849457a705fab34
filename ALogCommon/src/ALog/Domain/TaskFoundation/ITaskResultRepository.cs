/*
 * Stores task run results. It inserts them, hands out new instance IDs, lists all results and
 * fetches a task's last run. It also prunes older rows while keeping each task's latest, and can
 * truncate everything.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;

namespace ALog.Domain.TaskFoundation
{
    /// <summary>
    /// タスク結果をリポジトリで扱う、基礎的な処理を記述した
    /// 一般的なRepositoryの拡張のための公開インターフェースです。
    /// </summary>
    public interface ITaskResultRepository : IRepository
    {
        /// <summary>データベースのパスを表します</summary>
        string SourceDb { get; }
        IEnumerable<TaskResult> SelectAll();
        /// <summary>
        /// Takes a task ID and returns that task's most recent result, the row
        /// DeleteByEndLeavingLatest keeps.
        /// </summary>
        TaskResult SelectLastRunResult(string task_id);

        /// <summary>保存を行います。</summary>
        int Insert(TaskResult data);

        /// <summary>
        /// 次回のアウトプット向けの、新しいインスタンスIDを取得する
        /// 取得後、自動的に日時カウンタは呼び出し前よりインクリメントされます。
        /// </summary>
        long GenerateNewInstanceID();

        /// <summary>
        /// 指定の日付よりも前のデータを削除する
        /// 但し、taskごとの最終実行情報は削除せず保持する
        /// </summary>
        int DeleteByEndLeavingLatest(TimeSpan timeSpan);

        /// <summary>テーブル内のデータを消去します。</summary>
        void Truncate();
    }
}
