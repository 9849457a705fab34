/*
 * Interns objects so that equal values share one reference: Intern returns the first stored
 * instance equal to the input, while NullPool returns each input unchanged.
 */
using System;
using System.Collections.Generic;

namespace ALog.Domain.Common.Utilities
{
    public class ObjectPool<T> : IObjectPool<T> where T : class, IEquatable<T>
    {
        private readonly Dictionary<T, T> pool;

        public ObjectPool()
        {
            this.pool = new Dictionary<T, T>();
        }

        public T Intern(T input)
        {
            // Null input is returned as null and never stored, since Dictionary keys cannot be
            // null.
            if (input == null) return default(T);

            if (this.pool.TryGetValue(input, out T outputValue))
            {
                return outputValue;
            }
            // The first instance seen becomes the canonical one for all later equal inputs, and
            // entries are never removed.
            this.pool.Add(input, input);
            return input;
        }
    }

    public class NullPool<T> : IObjectPool<T> where T : class, IEquatable<T>
    {
        T IObjectPool<T>.Intern(T input) => input;
    }
}
