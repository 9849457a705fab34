/*
 * Provides a no-op task context that never reports or passes on cancellation, and an
 * OperationCanceledException subtype whose message records where cancellation happened.
 */
using System;
using System.Threading;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    /// <summary>
    /// swallow cancellation test and ignore global cancelation
    /// </summary>
    public class NullTaskContext : ITaskContext
    {
        public DateTime StartTime => new DateTime(2000, 1, 1, 0, 0, 0);

        public void SetDetailedStatus(AppText text)
        {
        }

        public void SetDetailedStatus(AppTextID textId, params object[] args)
        {
        }

        public void RequestCancel()
        {
        }

        /// <summary>
        /// Always false, and RequestCancel does nothing, so ThrowIfCancelled never throws either.
        /// </summary>
        public bool IsCancellationRequested
        {
            get { return false; }
        }

        public void ThrowIfCancelled()
        {
        }

        public long? GetInstanceId()
        {
            return null;
        }

        public CancellationToken GetCancellationToken()
        {
            // A default CancellationToken can never be canceled, so code waiting on it is never
            // interrupted.
            return new CancellationToken();
        }
    }

    /// <summary>
    /// Task Canceled Exception (Cancellation of ongoing task)
    /// 継続するタスクのキャンセルをを表します
    /// </summary>
    public class ALogTaskCanceledException : OperationCanceledException
    {
        public ALogTaskCanceledException()
            : this(new AppText("Task was canceled."))
        { }

        public ALogTaskCanceledException(AppText cancelPoint)
        {
            // The message is fixed here; Message only renders this AppText, with the cancel point
            // filling its {0} slot.
            cancellationPoint = new AppText("Task was canceled. [Cancel Point:{0}]", cancelPoint);
        }

        private readonly AppText cancellationPoint;
        public override string Message => cancellationPoint.ToString();
    }
}
