/*
 * Runs a callback under a Monitor lock on lockObj, waiting at most timeoutMilliseconds to acquire
 * it; if the lock is not taken, the optional fallback runs without the lock instead.
 */
using System;
using System.Threading;

namespace ALog.Domain.Common.Utilities
{
    public static class LockUtil
    {
        public static void ExecuteInLock(object lockObj, int timeoutMilliseconds, Action action, Action actionIfLockFail = null)
        {
            var lockTaken = false;
            try
            {
                // Monitor.TryEnter treats 0 as an immediate check and -1 as an unlimited wait.
                lockTaken = Monitor.TryEnter(lockObj, timeoutMilliseconds);
                if (!lockTaken)
                {
                    actionIfLockFail?.Invoke();
                    return;
                }
                action();
            }
            finally
            {
                // The lock is released only when it was taken, and inside finally, so an exception
                // from action still releases it.
                if (lockTaken)
                {
                    Monitor.Exit(lockObj);
                }
            }
        }

        public static T ExecuteInLock<T>(object lockObj, int timeoutMilliseconds, Func<T> action, Func<T> actionIfLockFail = null)
        {
            var lockTaken = false;
            try
            {
                lockTaken = Monitor.TryEnter(lockObj, timeoutMilliseconds);
                if (!lockTaken)
                {
                    // Without a fallback, a failed lock yields default(T), such as null for
                    // reference types.
                    return actionIfLockFail != null ? actionIfLockFail() : default(T);
                }
                return action();
            }
            finally
            {
                if (lockTaken)
                {
                    Monitor.Exit(lockObj);
                }
            }
        }
    }
}
