/*
 * Joins any sequence into one string and adds overloads of Except, Distinct and Contains that
 * compare items by a selected key instead of by the items themselves. All three share a private
 * comparer that applies the selector to both equality and hashing, keeping equal keys on equal
 * hash codes as LINQ requires.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Collections.Generic
{
    public static class IEnumerableExtensions
    {
        /// <summary>
        /// 指定されたセパレータで連結した文字列を返す
        /// </summary>
        /// <param name="source"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string ConcatWith<T>(this IEnumerable<T> source, string separator)
        {
            // Each element's ToString is called, so a null element throws; an empty sequence gives
            // an empty string.
            return string.Join(separator, source.Select(s => s.ToString()).ToArray());
        }

        public static IEnumerable<T> Except<T, TKey>(this IEnumerable<T> first, IEnumerable<T> second,
                                         Func<T, TKey> selector)
        {
            // Drops items of first whose key matches the key of any item in second, even when the
            // objects are different instances.
            return first.Except(second, new CompareSelector<T, TKey>(selector));
        }

        public static IEnumerable<T> Distinct<T, TKey>(this IEnumerable<T> source,
                                           Func<T, TKey> selector)
        {
            return source.Distinct(new CompareSelector<T, TKey>(selector));
        }

        public static bool Contains<T, TKey>(this IEnumerable<T> source,
                                 T value,
                                 Func<T, TKey> selector)
        {
            return source.Contains(value, new CompareSelector<T, TKey>(selector));
        }

        private class CompareSelector<T, TKey> : IEqualityComparer<T>
        {
            private Func<T, TKey> selector;

            public CompareSelector(Func<T, TKey> selector)
            {
                this.selector = selector;
            }

            public bool Equals(T x, T y)
            {
                // The selector must return non-null keys, because Equals and GetHashCode are
                // called on them.
                return selector(x).Equals(selector(y));
            }

            public int GetHashCode(T obj)
            {
                return selector(obj).GetHashCode();
            }
        }
    }
}
