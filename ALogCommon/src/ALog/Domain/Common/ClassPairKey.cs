/*
 * Lets two reference-type values act together as one key, for example in a dictionary. Equality
 * compares both parts with object.Equals. The hash is computed once, in the constructor.
 * Collections using the default comparer call the explicit IEquatable implementation.
 */
using System;

namespace ALog.Domain.Common
{
    public class ClassPairKey<T, U> : IEquatable<ClassPairKey<T, U>>
        where T : class
        where U : class
    {
        public T primaryKey { get; private set; }
        public U secondaryKey { get; private set; }

        private readonly int hashCode;


        public ClassPairKey(T primaryKey, U secondaryKey)
        {
            this.primaryKey = primaryKey;
            this.secondaryKey = secondaryKey;

            // Both arguments must be non-null, since GetHashCode is called on each. The hash is
            // fixed here, so if either key object changes afterwards the stored hash no longer
            // matches it.
            hashCode = primaryKey.GetHashCode() ^ secondaryKey.GetHashCode();
        }

        bool IEquatable<ClassPairKey<T, U>>.Equals(ClassPairKey<T, U> obj)
        {
            if (!object.Equals(primaryKey, obj.primaryKey)) return false;
            if (!object.Equals(secondaryKey, obj.secondaryKey)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return hashCode;
        }
    }
}
