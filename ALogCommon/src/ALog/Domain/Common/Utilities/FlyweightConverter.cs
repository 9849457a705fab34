/*
 * Caches converter results per input, so each distinct value is converted once and later calls
 * return the stored result. Entries are never evicted, and a null input throws from Dictionary.
 */
using System.Collections.Generic;

namespace ALog.Domain.Common.Utilities
{
    public class FlyweightConverter<Tin, Tout>
    {
        System.Func<Tin, Tout> converter;
        Dictionary<Tin, Tout> cache = new Dictionary<Tin, Tout>();

        public FlyweightConverter(System.Func<Tin, Tout> converter)
        {
            this.converter = converter;
        }

        public Tout Convert(Tin src)
        {
            Tout dest;
            lock (cache)
            {
                if (cache.TryGetValue(src, out dest))
                    return dest;
            }

            lock (cache)
            {
                // This is rechecked because another thread may have added src between the two
                // locks. The converter runs while the lock is held, so if it throws, nothing is
                // stored.
                if (cache.TryGetValue(src, out dest))
                    return dest;

                dest = converter(src);
                cache[src] = dest;
                return dest;
            }
        }
    }
}
