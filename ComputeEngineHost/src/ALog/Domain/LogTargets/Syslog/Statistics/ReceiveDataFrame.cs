/*
 * Accumulates the byte count received since StartTime, with every read and write of the total
 * taken under a private lock. AddReadByte adds to the running total, which starts at zero.
 */
using System;

namespace ALog.Domain.LogTargets.Syslog.Statistics
{
    public class ReceiveDataFrame
    {
        private readonly object lockObj = new object();
        private long _totalReadBytes;

        public ReceiveDataFrame(DateTime startTime)
        {
            StartTime = startTime;
            TotalReadBytes = 0L;
        }

        public DateTime StartTime { get; private set; }

        public long TotalReadBytes
        {
            get
            {
                lock(lockObj)
                {
                    return _totalReadBytes;
                }
            }

            private set
            {
                lock (lockObj)
                {
                    _totalReadBytes = value;
                }
            }
        }

        public void AddReadByte(long readBytes)
        {
            TotalReadBytes += readBytes;
        }
    }
}
