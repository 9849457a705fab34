using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.TaskFoundation
{
    /// <summary>
    /// One schedule of a task. A valid CronTab overrides Type. OneTime fires once at StartDateTime,
    /// Repeat every Interval from StartDateTime; Daily, Weekly and Monthly fire at the time of day
    /// of StartDateTime, Weekly on ActiveWeekDays, Monthly on the day of month of StartDateTime in
    /// ActiveMonths (1-12).
    /// </summary>
    [Serializable]
    [DataContract]
    public class ScheduleItem
    {
        public ScheduleItem()
        {
            Type = ScheduleType.Daily;
            StartDateTime = DateTime.Now;
            Interval = TimeSpan.Zero;
            ActiveMonths = new List<int>();
            ActiveWeekDays = WeekDays.NoDay;
        }

        [DataMember]
        public string CronTab { get; set; }

        [DataMember]
        public ScheduleType Type { get; set; }

        [DataMember]
        public DateTime StartDateTime { get; set; }

        [DataMember]
        public TimeSpan Interval { get; set; }

        [DataMember]
        public List<int> ActiveMonths { get; set; }

        [DataMember]
        public WeekDays ActiveWeekDays { get; set; }

        /// <summary>
        /// Today at the time of day of StartDateTime.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public DateTime StartDateTimeOfToday => DateTime.Today.Add(StartDateTime.TimeOfDay);

        /// <summary>
        /// Quartz cron expressions of a Daily, Weekly or Monthly schedule; none for the other types
        /// or when no weekday or month is active.
        /// </summary>
        public List<string> ToCronExpressions()
        {
            var time = $"{StartDateTime.Second} {StartDateTime.Minute} {StartDateTime.Hour}";
            var exprs = new List<string>();
            switch (Type)
            {
                case ScheduleType.Daily:
                    exprs.Add($"{time} * * ?");
                    break;
                case ScheduleType.Weekly:
                    var days = new[] { "SUN", "MON", "TUE", "WED", "THU", "FRI", "SAT" }
                        .Where((d, i) => ActiveWeekDays.HasFlag((WeekDays)(1 << i)))
                        .ToList();
                    if (days.Any())
                        exprs.Add($"{time} ? * {string.Join(",", days)}");
                    break;
                case ScheduleType.Monthly:
                    var months = ActiveMonths.Where(m => m >= 1 && m <= 12).Distinct().OrderBy(m => m).ToList();
                    if (months.Any())
                        exprs.Add($"{time} {StartDateTime.Day} {string.Join(",", months)} ?");
                    break;
            }
            return exprs;
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(CronTab) ? $"[{Type}, {StartDateTime}, {Interval}]" : $"[{CronTab}]";
        }
    }
}
