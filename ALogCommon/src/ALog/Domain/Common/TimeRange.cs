/*
 * A time-of-day window that may cross midnight: a start later than the end means the window wraps
 * into the next day. A wrapping window is split into an evening piece ending at 23:59:59.999 and a
 * morning piece starting at 0:00. ToTimeSpan and ApplyToDay both work from those two pieces.
 */
namespace ALog.Domain.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    [Serializable]
    [DataContract]
    public class TimeRange
    {
        [DataMember]
        public virtual Time StartTime { get; set; }

        [DataMember]
        public virtual Time EndTime { get; set; }

        /// <summary>
        /// StartTimeからEndTimeまでの時間を取得します
        /// </summary>
        public TimeSpan ToTimeSpan()
        {
            // A wrapping range sums its two pieces. For example, 22:00–02:00 gives 1:59:59.999
            // plus 2:00, which is 3:59:59.999, one millisecond short of four hours.
            if (HasTwoDays())
            {
                return DivideTwoDaysTimeRange().Select(a => a.ToTimeSpan()).Aggregate(TimeSpan.Zero, (a, b) => a + b);
            }
            return EndTime.TimeSpan - StartTime.TimeSpan;
        }

        /// <summary>
        /// 0:00:00～23:59:59 になっているかを調べます
        /// </summary>
        public bool IsAllRange()
        {
            return StartTime.EqualsWithoutMsec(new Time(0, 0, 0)) &&
                   EndTime.EqualsWithoutMsec(new Time(23, 59, 59));
        }

        /// <summary>
        /// StartからEndまでの時間が日付またいでいるかどうまで行って調べる
        /// </summary>
        public bool HasTwoDays()
        {
            // Strictly greater, so equal start and end count as a single-day range of zero length.
            return StartTime.TimeSpan > EndTime.TimeSpan;
        }

        /// <summary>
        /// 日付をまたいでいるTimeRangeを単独の日付のみのTimeRangeに分割する (A.HasTwoDays() が true が前提条件)
        /// </summary>
        public IEnumerable<TimeRange> DivideTwoDaysTimeRange()
        {
            // Because this is an iterator, the exception is raised on first enumeration, not at
            // the call.
            if (!HasTwoDays())
            {
                throw new InvalidOperationException("TimeRange does not have two days");
            }
            yield return new TimeRange { StartTime = StartTime, EndTime = new Time(23, 59, 59, 999) };

            yield return new TimeRange { StartTime = new Time(0, 0, 0), EndTime = EndTime };
        }

        /// <summary>
        /// 指定日付に時刻をあてる
        /// </summary>
        /// <remarks>
        /// <paramref name="date"/>の時刻はなくなります
        /// </remarks>
        public virtual IEnumerable<DateTimeRange> ApplyToDay(DateTime date)
        {
            // Both pieces of a wrapping range are placed on the same date. For example,
            // 22:00–02:00 applied to day D gives D 22:00–23:59:59.999 and D 00:00–02:00, with no
            // piece on the following day.
            if (HasTwoDays())
            {
                foreach (var range in DivideTwoDaysTimeRange())
                {
                    yield return new DateTimeRange(
                        new DateTime(date.Year, date.Month, date.Day,
                            range.StartTime.Hour, range.StartTime.Minute, range.StartTime.Second, range.StartTime.Millisecond),
                        new DateTime(date.Year, date.Month, date.Day,
                            range.EndTime.Hour, range.EndTime.Minute, range.EndTime.Second, range.EndTime.Millisecond));
                }
            }
            else
            {
                yield return new DateTimeRange(
                    new DateTime(date.Year, date.Month, date.Day,
                        StartTime.Hour, StartTime.Minute, StartTime.Second, StartTime.Millisecond),
                    new DateTime(date.Year, date.Month, date.Day,
                        EndTime.Hour, EndTime.Minute, EndTime.Second, EndTime.Millisecond));
            }
        }

        public override string ToString()
        {
            return string.Format("[StartTime:{0},EndTime:{1}]", StartTime, EndTime);
        }
    }
}
