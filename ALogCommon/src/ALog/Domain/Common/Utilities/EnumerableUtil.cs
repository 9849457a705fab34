/*
 * Splits a sequence into consecutive lazy chunks; e.g. 10 items with chunkSize 4 give chunks of 4,
 * 4 and 2.
 */
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.Common.Utilities
{
    public class EnumerableUtil
    {
        public static IEnumerable<IEnumerable<T>> SplitIntoChunks<T>(IEnumerable<T> targetList, int chunkSize)
        {
            // For a general sequence, each Any call and each chunk re-evaluates the source through
            // a growing chain of Skip calls.
            while(targetList.Any())
            {
                yield return targetList.Take(chunkSize);
                targetList = targetList.Skip(chunkSize);
            }
        }

        /// <summary>
        /// A List argument selects this overload, which steps through indexes up to the count
        /// captured at the start; chunkSize is expected to be positive.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> SplitIntoChunks<T>(List<T> targetList, int chunkSize)
        {
            int totalCount = targetList.Count;
            for(int count = 0; count < totalCount; count += chunkSize)
            {
                yield return targetList.Skip(count).Take(chunkSize);
            }
        }
    }
}
