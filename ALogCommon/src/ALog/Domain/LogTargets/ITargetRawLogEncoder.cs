/*
 * Every raw log encoder also accepts a task context, inherited from ITaskContextAcceptable, and
 * produces an EncodeResult from Encode.
 */
namespace ALog.Domain.LogTargets
{
    public interface ITaskContextAcceptable
    {
        /// <summary>
        /// 関連づくタスク情報をセットします。
        /// こちらに流し込まれた情報は、実装者側で取り扱います。
        /// </summary>
        void SetTaskContext(ALog.Domain.Common.ITaskContext taskContext);
    }

    public interface ITargetRawLogEncoder : ITaskContextAcceptable
    {
        EncodeResult Encode();
    }
}
