/*
 * Contract for a scheduled job that can be run for a given time or aborted.
 */
using System;

namespace ALog.Domain.TaskFoundation.Cron
{
    public interface ICronJob
    {
        void Execute(DateTime currentTime);

        void Abort();
    }
}
