/*
 * Contract for aggregating received byte counts per name and start time, reacting to elapsed time,
 * and printing the results as rows of strings.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Syslog.Statistics
{
    public interface IReceiveDataStatisticCollector
    {
        void AggregateReadByte(string name, DateTime startTime, long readBytes);

        void TriggerElapseTime(DateTime elapseTime);

        IEnumerable<string[]> Print();
    }
}
