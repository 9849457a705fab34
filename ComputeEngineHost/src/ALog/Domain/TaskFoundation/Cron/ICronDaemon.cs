/*
 * Contract for a scheduler that adds and removes actions by schedule string and runs between Start
 * and Stop.
 */
using System.Threading;

namespace ALog.Domain.TaskFoundation.Cron
{
    public interface ICronDaemon
    {
        ICronJob AddJob(string schedule, ThreadStart action);

        bool DeleteJob(ICronJob cronJob);

        void Start();

        void Stop();
    }
}
