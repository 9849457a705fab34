/*
 * Lazily yields date-times from a start up to but not including an end, moving forward by a
 * caller-supplied step that defaults to one day. A range check runs first, so a reversed range or
 * a step that does not move forward yields nothing instead of looping.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace System
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// 指定された二つのDateTime間の連続したDateTimeのEnumerableを返す
        /// </summary>
        /// <param name="from">開始のDate/Time</param>
        /// <param name="to">終了のDate/Time</param>
        /// <param name="step">増加させる値:未指定の場合は 1 Day step</param>
        /// <returns></returns>
        public static IEnumerable<DateTime> RangeTo(this DateTime from, DateTime to, Func<DateTime, DateTime> step = null)
        {
            // As an iterator, none of this runs until enumeration starts; a start of day 1 and an
            // end of day 4 yield days 1, 2 and 3.
            if (step == null) step = x => x.AddDays(1);

            if (!IsRangeCorrect(from, to, step))
            {
                yield break;
            }

            var cur = from;
            while (cur < to)
            {
                yield return cur;
                cur = step(cur);
            }
        }

        /// <summary>
        /// 1)上限下限が正しいか?と、
        /// 2)微少step が指定されていないのか?をチェックする
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        private static bool IsRangeCorrect(DateTime from, DateTime to, Func<DateTime, DateTime> step)
        {
            if (step == null)
            {
                return false;
            }

            if (from > to)
            {
                return false;
            }

            // The step is checked only on the start value.
            if (from >= step(from))
            {
                return false;
            }
            return true;
        }
    }
}
