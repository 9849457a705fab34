/*
 * Runs a delegate and retries after exceptions, blocking the calling thread between attempts. Do
 * retries on any exception and rethrows after the last attempt; DoOnlyIf lets a predicate decide
 * and can return default instead. The Action overloads wrap into a Func<object> returning null so
 * every path shares one loop.
 */
using System;
using System.Threading;

namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// 失敗した処理を間隔を空けて再試行します。
    /// </summary>
    public static class Retry
    {
        public static void Do(Action action, TimeSpan retryInterval, int maxRetries = 3)
        {
            Do<object>(() => { action(); return null; }, retryInterval, maxRetries);
        }

        public static T Do<T>(Func<T> action, TimeSpan retryInterval, int maxRetries = 3)
        {
            return DoOnlyIf(action, ex => true, retryInterval, maxRetries, true);
        }

        public static void DoOnlyIf(Action action, Func<Exception, bool> retryIf, TimeSpan retryInterval, int maxRetries = 3, bool throwsEx = true)
        {
            DoOnlyIf<object>(() => { action(); return null; }, retryIf, retryInterval, maxRetries, throwsEx);
        }

        /// <summary>
        /// retryIf が true を返す例外の間だけ、最大 maxRetries 回まで実行します。
        /// 回数を使い切ったときは throwsEx が true なら最後の例外を投げ、false なら既定値を返します。
        /// </summary>
        public static T DoOnlyIf<T>(Func<T> action, Func<Exception, bool> retryIf, TimeSpan retryInterval = default(TimeSpan), int maxRetries = 3, bool throwsEx = true)
        {
            // maxRetries counts all calls: 3 means at most three calls and two sleeps; 0 or less
            // still calls once, since the limit is checked after a failure.
            for (var attempt = 1; ; attempt++)
            {
                try
                {
                    return action();
                }
                catch (Exception ex) when (!(ex is OperationCanceledException))
                {
                    // A rejected exception is rethrown unchanged, keeping its stack trace.
                    if (!retryIf(ex)) throw;
                    if (attempt >= maxRetries)
                    {
                        if (throwsEx) throw;
                        return default(T);
                    }
                }
                // Reached only after a failure that will be retried; the default interval is zero.
                Thread.Sleep(retryInterval);
            }
        }
    }
}
