/*
 * Contract for validating a schedule expression and checking whether a given time matches it.
 */
using System;

namespace ALog.Domain.TaskFoundation.Cron
{
    public interface ICronSchedule
    {
        bool IsValid(string expression);

        bool IsTime(DateTime currentTime);
    }
}
