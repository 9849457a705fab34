/*
 * Keeps per-host statistics of received bytes, one row per calendar day.
 * HostStatisticCollectorManager creates a HostStatisticCollector for a name the first time bytes
 * arrive for it, forwards byte counts to it, and broadcasts time ticks to every host it has seen.
 * It prints a header row followed by each host's rows. Each HostStatisticCollector wraps a
 * ReceiveDataStatisticsCollector that holds up to seven day-aligned frames, printed as a date and
 * a size in megabytes. NullHostStatisticCollectorManager accepts the same calls and records
 * nothing.
 */
namespace ALog.Domain.LogTargets.Syslog.Statistics
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Concurrent;

    /// <summary>
    /// ホスト単位の通信データの記録・提供クラス
    /// </summary>
    public class HostStatisticCollector : IReceiveDataStatisticCollector
    {
        private readonly ReceiveDataStatisticsCollector _dailyStatisticsCollector;

        public HostStatisticCollector(string name)
        {
            // The queue depth is 7 frames, and AlignDaily makes each frame one calendar day.
            this._dailyStatisticsCollector = new ReceiveDataStatisticsCollector(name, 7, AlignDaily, PrintDaily);
        }

        /// <summary>
        /// The first argument is passed through unchanged; the inner collector does not use it.
        /// </summary>
        public void AggregateReadByte(string c, DateTime target, long readBytes)
        {
            this._dailyStatisticsCollector.AggregateReadByte(c, target, readBytes);
        }

        public void TriggerElapseTime(DateTime target)
        {
            this._dailyStatisticsCollector.TriggerElapseTime(target);
        }

        public static DateTime AlignDaily(DateTime target)
        {
            // Drops the time of day, so every time of day within the same date maps to the same
            // frame start at midnight.
            return new DateTime(target.Year, target.Month, target.Day);
        }

        /// <summary>
        /// Bytes are divided by 1,048,576 and shown with three decimals, so 1,572,864 bytes prints
        /// as 1.500MB; the slashes in the date follow the current culture's date separator.
        /// </summary>
        public static string[] PrintDaily(ReceiveDataFrame frame)
        {
            return new string[] {
                        $"{frame.StartTime:yyyy/MM/dd}",
                        $"{frame.TotalReadBytes / (double)(1024 * 1024):F3}MB",
                    };
        }

        /// <summary>
        /// Rows come from the inner collector, and each one already begins with the host name.
        /// </summary>
        public IEnumerable<string[]> Print()
        {
            foreach (var f in _dailyStatisticsCollector.Print())
            {
                yield return f;
            }
        }
    }

    /// <summary>
    /// ホスト単位の受信データサイズの統計情報を記録・提供クラス
    /// </summary>
    public class HostStatisticCollectorManager : IReceiveDataStatisticCollector
    {
        private readonly ConcurrentDictionary<string, IReceiveDataStatisticCollector> statDictionary;
        /// <summary>
        /// A single lock serializes aggregation, ticks and printing across all hosts.
        /// </summary>
        private readonly object lockObj = new object();

        public HostStatisticCollectorManager()
        {
            this.statDictionary = new ConcurrentDictionary<string, IReceiveDataStatisticCollector>();
        }

        public void AggregateReadByte(string name, DateTime targetTime, long readBytes)
        {
            lock (lockObj)
            {
                // The dictionary key becomes the new collector's name, which is the first column
                // of that host's rows.
                var col = this.statDictionary.GetOrAdd(name, (newHost) =>
                {
                    return new HostStatisticCollector(newHost);
                });
                col.AggregateReadByte(name, targetTime, readBytes);
            }
        }

        public void TriggerElapseTime(DateTime targetTime)
        {
            lock (lockObj)
            {
                // Ticks reach only hosts already present, so a host seen for the first time later
                // starts with no earlier frames.
                foreach (var st in this.statDictionary)
                {
                    st.Value.TriggerElapseTime(targetTime);
                }
            }
        }

        /// <summary>
        /// Because this is an iterator, the lock is taken when enumeration starts and released when
        /// enumeration finishes or the enumerator is disposed; other calls block while a consumer
        /// iterates.
        /// </summary>
        public IEnumerable<string[]> Print()
        {
            lock (lockObj)
            {
                // Header row with two fields: the literal LastUpdate and the current time to the
                // minute.
                yield return new string[] { "LastUpdate", $"{ALog.Domain.Common.Utilities.TimeUtil.Now():yyyy/MM/dd HH:mm}" };

                foreach (var k in this.statDictionary)
                {
                    foreach (var f in k.Value.Print())
                    {
                        yield return f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 統計情報記録なし
    /// </summary>
    public class NullHostStatisticCollectorManager : IReceiveDataStatisticCollector
    {
        public void AggregateReadByte(string name, DateTime startTime, long readBytes)
        {
            // NoOp;
        }

        public void TriggerElapseTime(DateTime elapseTime)
        {
            // NoOp;
        }

        public IEnumerable<string[]> Print()
        {
            // NoOp;
            yield break;
        }
    }
}
