/*
 * Lets two value types, such as numeric or enum values, act together as one key. Each part is
 * compared with its own Equals, and the XOR of their hashes is cached when the key is built. Item1
 * and Item2 expose the parts without allowing changes.
 */
using System;

namespace ALog.Domain.Common
{
    public class PairKey<T, U> : IEquatable<PairKey<T, U>>
        where T : struct, IComparable, IConvertible, IFormattable
        where U : struct, IComparable, IConvertible, IFormattable
    {
        public T Item1 => primaryKey;
        public U Item2 => secondaryKey;

        private T primaryKey;
        private U secondaryKey;
        private readonly int hashCode;


        public PairKey(T primaryKey, U secondaryKey)
        {
            this.primaryKey = primaryKey;
            this.secondaryKey = secondaryKey;

            hashCode = primaryKey.GetHashCode() ^ secondaryKey.GetHashCode();
        }

        bool IEquatable<PairKey<T, U>>.Equals(PairKey<T, U> obj)
        {
            // The fields are value types and cannot be null, so Equals is called on them directly.
            // A mismatch in the first part returns false before the second part is checked.
            if (!primaryKey.Equals(obj.primaryKey)) return false;
            if (!secondaryKey.Equals(obj.secondaryKey)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return hashCode;
        }
    }
}
