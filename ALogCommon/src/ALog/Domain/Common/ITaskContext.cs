/*
 * Context handed to a running task: start time, status text updates, cooperative cancellation by
 * request, flag, throw or token, and an optional instance ID.
 */
using ALog.Domain.Common.Resources;
using System;
using System.Threading;

namespace ALog.Domain.Common
{
    public interface ITaskContext
    {
        DateTime StartTime { get; }
        void SetDetailedStatus(AppText text);
        void SetDetailedStatus(AppTextID textId, params object[] args);
        void RequestCancel();
        bool IsCancellationRequested { get; }
        void ThrowIfCancelled();
        CancellationToken GetCancellationToken();
        long? GetInstanceId();
    }
}
