/*
 * Lets three reference-type values act together as one composite key. Each part is compared with
 * object.Equals, and a hash combining all three is cached when the key is built. The explicit
 * IEquatable implementation is what default-comparer dictionaries and hash sets call.
 */
using System;

namespace ALog.Domain.Common
{
    public class ClassTripletKey<T, U, V> : IEquatable<ClassTripletKey<T, U, V>>
        where T : class
        where U : class
        where V : class
    {
        public T primaryKey { get; private set; }
        public U secondaryKey { get; private set; }
        public V thirdKey { get; private set; }

        private readonly int hashCode;


        public ClassTripletKey(T primaryKey, U secondaryKey, V thirdKey)
        {
            this.primaryKey = primaryKey;
            this.secondaryKey = secondaryKey;
            this.thirdKey = thirdKey;

            // All three arguments must be non-null because each one's GetHashCode is called. The
            // XOR of the three hashes is stored and never recomputed.
            hashCode = (primaryKey.GetHashCode()) ^ secondaryKey.GetHashCode() ^ thirdKey.GetHashCode();
        }

        /// <summary>
        /// Checks the parts in order and returns false at the first mismatch, so two keys are equal
        /// only when all three parts match.
        /// </summary>
        bool IEquatable<ClassTripletKey<T, U, V>>.Equals(ClassTripletKey<T, U, V> obj)
        {
            if (!object.Equals(primaryKey, obj.primaryKey)) return false;
            if (!object.Equals(secondaryKey, obj.secondaryKey)) return false;
            if (!object.Equals(thirdKey, obj.thirdKey)) return false;
            return true;
        }

        public override int GetHashCode()
        {
            return hashCode;
        }
    }
}
