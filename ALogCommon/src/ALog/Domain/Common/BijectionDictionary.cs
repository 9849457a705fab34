using System;
using System.Collections.Generic;

namespace ALog.Domain.Common
{
    public class BijectionDictionary<T1, T2>
    {
        private readonly Dictionary<T1, T2> first2Second;
        private readonly Dictionary<T2, T1> second2First;

        /// <summary>
        /// Constructor
        /// </summary>
        public BijectionDictionary() : this(EqualityComparer<T1>.Default, EqualityComparer<T2>.Default)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="comp1">IEqualityComparer instance for T1.</param>
        /// <param name="comp2">IEqualityComparer instance for T2.</param>
        public BijectionDictionary(IEqualityComparer<T1> comp1, IEqualityComparer<T2> comp2)
        {
            first2Second = new Dictionary<T1, T2>(comp1);
            second2First = new Dictionary<T2, T1>(comp2);
        }

        /// <summary>
        /// Get or Set value with T1.
        /// Setter must be called after initializatin. 
        /// After initialization, the bijection is immutable.
        /// </summary>
        /// <param name="key">The key object.</param>
        /// <returns>The result value.</returns>
        /// <exception cref="ArgumentException">If calling set for already existing mapping.</exception>
        public T2 this[T1 key]
        {
            get
            {
                return first2Second[key];
            }

            set
            {
                if (first2Second.ContainsKey(key) ||
                    second2First.ContainsKey(value))
                {
                    string message = string.Format("({0} - {1}) breaks one-to-one mapping.", key, value);
                    throw new ArgumentException(message);
                }
                first2Second[key] = value;
                second2First[value] = key;
            }
        }

        /// <summary>
        /// Get or Set value with T2.
        /// Setter must be called after initializatin. 
        /// After initialization, the bijection is immutable.
        /// </summary>
        /// <param name="key">The key object.</param>
        /// <returns>The result value.</returns>
        /// <exception cref="ArgumentException">If calling set for already existing mapping.</exception>
        public T1 this[T2 key]
        {
            get
            {
                return second2First[key];
            }

            set
            {
                if (second2First.ContainsKey(key) ||
                    first2Second.ContainsKey(value))
                {
                    string message = string.Format("({0} - {1}) breaks one-to-one mapping.", key, value);
                    throw new ArgumentException(message);
                }
                second2First[key] = value;
                first2Second[value] = key;
            }
        }

        /// <summary>
        /// Do same as Dictionary. (overrideing)
        /// </summary>
        /// <param name="key">The key object.</param>
        /// <param name="value">The output value.</param>
        /// <returns>True, if corresponding value is found.</returns>
        public bool TryGetValue(T1 key, out T2 value)
        {
            return first2Second.TryGetValue(key, out value);
        }

        /// <summary>
        /// Do same as Dictionary. (overrideing)
        /// </summary>
        /// <param name="key">The key object.</param>
        /// <param name="value">The output value.</param>
        /// <returns>True, if corresponding value is found.</returns>
        public bool TryGetValue(T2 key, out T1 value)
        {
            return second2First.TryGetValue(key, out value);
        }
    }
}
