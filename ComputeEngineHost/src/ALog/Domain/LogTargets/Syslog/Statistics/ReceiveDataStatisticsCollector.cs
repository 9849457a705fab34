/*
 * Accumulates received byte counts into frames whose boundaries come from the align function and
 * keeps them in a fixed-size queue. Every sample or tick first aligns its time. When the aligned
 * time differs from the start of the current frame, a new frame is created and enqueued, and bytes
 * are then added to that current frame. Print emits one row per queued frame, made of the
 * collector name followed by the printFunc fields. All of these operations run under one lock.
 */
namespace ALog.Domain.LogTargets.Syslog.Statistics
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 対象時間単位での下記情報を記憶し、統計情報を提供する。
    /// ・受信データサイズ
    /// </summary>
    public class ReceiveDataStatisticsCollector : IReceiveDataStatisticCollector
    {
        private readonly FixedSizeConcurrentQueue<ReceiveDataFrame> receiveDataFrameQueue;
        /// <summary>
        /// Always the most recently enqueued frame, or null before the first sample or tick.
        /// </summary>
        private volatile ReceiveDataFrame currentDataFrame = null;
        private readonly Func<DateTime, DateTime> alignFunc;
        private readonly Func<ReceiveDataFrame, string[]> printFunc;

        public string Name { get; }

        public int Size
        {
            get
            {
                lock (lockObj)
                {
                    return receiveDataFrameQueue?.Size ?? 0;
                }
            }
        }

        private readonly object lockObj = new object();

        public ReceiveDataStatisticsCollector(
            string name,
            int depth,
            Func<DateTime, DateTime> alignFunc,
            Func<ReceiveDataFrame, string[]> printFunc)
        {
            this.Name = name;
            this.receiveDataFrameQueue = new FixedSizeConcurrentQueue<ReceiveDataFrame>(depth);
            this.alignFunc = alignFunc;
            this.printFunc = printFunc;
            this.currentDataFrame = null;
        }

        /// <summary>
        /// The first argument is not used.
        /// </summary>
        public void AggregateReadByte(string c, DateTime startTime, long readBytes)
        {
            lock (lockObj)
            {
                RenewCurrentDataFrameIfNeeded(startTime);
                this.currentDataFrame.AddReadByte(readBytes);
            }
        }

        public void TriggerElapseTime(DateTime elapseTime)
        {
            lock (lockObj)
            {
                // A tick opens a new frame when the period changes, so a period with no traffic
                // still appears in the output.
                RenewCurrentDataFrameIfNeeded(elapseTime);
            }
        }

        private void RenewCurrentDataFrameIfNeeded(DateTime targetTime)
        {
            var frameTime = this.alignFunc.Invoke(targetTime);
            // The test is inequality, not "later than": once a tick has moved to today, a late
            // sample stamped yesterday opens another frame for yesterday. On the first call the
            // null frame compares as DateTime.MinValue.
            if (frameTime != (this.currentDataFrame?.StartTime ?? DateTime.MinValue))
            {
                this.currentDataFrame = new ReceiveDataFrame(frameTime);
                this.receiveDataFrameQueue.Enqueue(this.currentDataFrame);
            }
        }

        /// <summary>
        /// The lock is held for the whole enumeration, so samples and ticks wait until the consumer
        /// finishes or disposes the enumerator.
        /// </summary>
        public IEnumerable<string[]> Print()
        {
            lock (lockObj)
            {
                foreach (var f in receiveDataFrameQueue)
                {
                    var row = new List<string> { this.Name };
                    row.AddRange(this.printFunc.Invoke(f));
                    yield return row.ToArray();
                }
            }
        }
    }
}
