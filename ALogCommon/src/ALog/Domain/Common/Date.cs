/*
 * Provides Date, a day with its time of day cut off, and Time, a time of day held as a TimeSpan.
 * Each serializes through its single private DataMember field. Date.AddTime joins the two back
 * into one DateTime, and both print as fixed-pattern text.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common
{
    /// <summary>
    /// 時刻を持たない日付です。
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Date : IComparable<Date>
    {
        public static readonly Date MinValue = new Date(DateTime.MinValue);

        /// <summary>
        /// The constructor cuts this to midnight, so MaxValue is the start of the last
        /// representable day, not its last tick.
        /// </summary>
        public static readonly Date MaxValue = new Date(DateTime.MaxValue);

        public Date(DateTime dateTime)
        {
            // Only the midnight value is kept, so two Dates made from different times on the same
            // day compare equal in CompareTo and in every operator.
            value = dateTime.Date;
        }

        [DataMember]
        private DateTime value;

        public DateTime DateTime => value;

        public DateTime AddTime(Time time)
        {
            return value.Add(time.TimeSpan);
        }

        public string ToIsoString()
        {
            return value.ToString("yyyy-MM-dd");
        }

        public int CompareTo(Date other) => value.CompareTo(other.value);

        public static bool operator >(Date a, Date b) => a.value > b.value;

        public static bool operator <(Date a, Date b) => a.value < b.value;

        public static bool operator >=(Date a, Date b) => a.value >= b.value;

        public static bool operator <=(Date a, Date b) => a.value <= b.value;

        public override string ToString() => ToIsoString();
    }

    /// <summary>
    /// 日付を持たない時刻です。
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Time
    {
        public Time(int hour, int minute, int second, int millisecond = 0)
        {
            // Hours are not limited to 0-23. For example, new Time(25, 0, 0) holds 1 day 1 hour,
            // so Hour returns 1 and ToIsoString prints 01:00:00.000, while AddTime adds the full
            // 25 hours.
            value = new TimeSpan(0, hour, minute, second, millisecond);
        }

        [DataMember]
        private TimeSpan value;

        public TimeSpan TimeSpan => value;

        public int Hour => value.Hours;

        public int Minute => value.Minutes;

        public int Second => value.Seconds;

        public int Millisecond => value.Milliseconds;

        public bool EqualsWithoutMsec(Time other)
        {
            // Both sides are cut to whole seconds, so 10:00:00.100 and 10:00:00.900 are equal,
            // while 10:00:00.900 and 10:00:01.000 are not.
            return (long)value.TotalSeconds == (long)other.value.TotalSeconds;
        }

        public string ToIsoString()
        {
            return value.ToString(@"hh\:mm\:ss\.fff");
        }

        public override string ToString() => ToIsoString();
    }
}
