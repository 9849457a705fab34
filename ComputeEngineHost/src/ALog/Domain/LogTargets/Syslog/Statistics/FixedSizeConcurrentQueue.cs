/*
 * Keeps only the newest Size items: Enqueue adds and then drops items from the head until Count is
 * at most Size. It hides, rather than overrides, the base Enqueue, so only calls through this type
 * trim the queue.
 */
using System.Collections.Concurrent;

namespace ALog.Domain.LogTargets.Syslog.Statistics
{
    public class FixedSizeConcurrentQueue<T> : ConcurrentQueue<T>
    {
        public int Size { get; private set; }
        private readonly object lockObj = new object();

        public FixedSizeConcurrentQueue(int size)
        {
            Size = size;
        }

        public new void Enqueue(T target)
        {
            lock(lockObj)
            {
                base.Enqueue(target);

                // With Size 3, adding a fourth item dequeues the oldest, leaving three.
                while (Count > Size)
                {
                    T removed;
                    TryDequeue(out removed);
                }
            }
        }
    }
}
