using ALog.Domain.Common;

namespace ALog.Domain.TaskFoundation
{
    /// <summary>タスクの処理を表すインターフェースです。</summary>
    public interface IMainProcess
    {
        /// <summary>
        /// タスクの開始前に実行できるか確認を行います。
        /// </summary>
        MainProcessInfo GetProcessInfo(ALogTaskContext context);
        /// <summary>タスクを実行します。</summary>
        MainProcessResult Execute(ALogTaskContext context);
    }
}
