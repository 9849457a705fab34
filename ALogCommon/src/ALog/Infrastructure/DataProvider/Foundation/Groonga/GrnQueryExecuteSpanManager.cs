/*
 * Spaces out query execution by counting recent requests within the TCP TIME_WAIT period read from
 * the registry. GetSleepMilliSeconds first drops timestamps older than that period and then
 * records the current request. It returns 0 while fewer than half of the usable ports are in use,
 * and beyond that a delay that grows linearly with the count. All callers share the single
 * Instance and its queue.
 */
using ALog.Domain.Common;
using static ALog.Domain.Common.Definitions;
using ALog.Domain.Common.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Environment = ALog.Domain.Common.Definitions.Environment;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    internal class GrnQueryExecuteSpanManager
    {
        /// <summary>
        /// The number of seconds each request stays counted, taken from the registry with a minimum
        /// of 1, or 300 if the read fails.
        /// </summary>
        private double TimeWaitSeconds { get; }
        /// <summary>
        /// The number of usable ports: the registry value minus 1024 with a minimum of 1000, or
        /// 16384 if the read fails; e.g. 65534 gives 64510.
        /// </summary>
        private double MaxUserPort { get; }
        private double SleepMilliSecondsBase { get; }
        private double StartSleepThresholdRatio { get => 1 / 2D; }
        /// <summary>
        /// Half of MaxUserPort; e.g. 16384 gives a threshold of 8192.
        /// </summary>
        private double StartSleepThreshold { get => this.MaxUserPort * StartSleepThresholdRatio; }
        /// <summary>
        /// Holds one timestamp per GetSleepMilliSeconds call, oldest first.
        /// </summary>
        private ConcurrentQueue<DateTime> Queue { get; } = new ConcurrentQueue<DateTime>();

        static internal GrnQueryExecuteSpanManager Instance { get; } = new GrnQueryExecuteSpanManager();

        private GrnQueryExecuteSpanManager()
        {
            // ファイル解放待ち時間を取得
            var key = new RegistryClient(
                BaseKeyType.HKEY_LOCAL_MACHINE,
                Environment.TcpIpParametersRegKey
            );

            try
            {
                this.TimeWaitSeconds = Math.Max(key.ReadValue<int>(Environment.TcpTimedWaitDelayRegValueName), 1);
            }
            catch
            {
                this.TimeWaitSeconds = 5 * 60;
            }

            try
            {
                this.MaxUserPort = Math.Max(key.ReadValue<int>(Environment.MaxUserPortRegValueName) - 1024, 1000);
            }
            catch
            {
                this.MaxUserPort = 16384;
            }

            var maxfileOpenMilliSeconds = this.TimeWaitSeconds * 1000;

            var sleepNumerator =
                maxfileOpenMilliSeconds * (2 / (MaxUserPort * (MaxUserPort + 1)));
            // Evaluates to 4000·T/(N·(N+1)) for T seconds and N ports; e.g. T=300 and N=16384 give
            // about 0.00447 ms per request above the threshold. The floor of 0.000001 keeps the
            // value positive.
            this.SleepMilliSecondsBase
                = Math.Max(
                    sleepNumerator / this.StartSleepThresholdRatio,
                    0.000001
                );
        }

        public int GetSleepMilliSeconds()
        {
            this.AdjustQueueForNow();
            Queue.Enqueue(TimeUtil.Now());

            // Returns 0 while the count is below half of the ports; e.g. with N=16384, any count
            // up to 8191 sleeps 0.
            if (MaxUserPort - Queue.Count > this.StartSleepThreshold)
            {
                return 0;
            }

            // The delay is the base times the count above the threshold, capped at T·1000 and
            // truncated to int. E.g. T=300 and N=16384 with 16384 entries: 0.00447 × 8192 ≈ 36.6,
            // giving 36 ms.
            var sleepMilliSeconds = (int)Math.Max(
                        Math.Min(
                            this.TimeWaitSeconds * 1000,
                            this.SleepMilliSecondsBase * (Queue.Count - this.StartSleepThreshold)
                        ),
                        0
                    );

            return sleepMilliSeconds;
        }

        private void AdjustQueueForNow()
        {
            // Pruning is serialized on Instance, while the enqueue in GetSleepMilliSeconds runs
            // outside this lock on the ConcurrentQueue.
            lock (Instance)
            {
                while (!Queue.IsEmpty)
                {
                    // Ends the loop if another thread emptied the queue after the IsEmpty check.
                    if (!Queue.TryPeek(out DateTime leastTime))
                    {
                        break;
                    }

                    // 終了時刻がすでに存在しているなら抜ける
                    if (leastTime <= TimeUtil.Now() && leastTime.AddSeconds(TimeWaitSeconds) > TimeUtil.Now())
                    {
                        // Stops at the first entry whose time lies within the last
                        // TimeWaitSeconds. Older entries, and entries dated after now, are
                        // dequeued instead.
                        break;
                    }

                    // 終了時刻を削る
                    Queue.TryDequeue(out DateTime _);
                }
            }
        }

    }
}
