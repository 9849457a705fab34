/*
 * Parses a cron expression of up to five fields into one set of allowed values per field and tests
 * a time against those sets. Parsing happens once in the constructor and throws ArgumentException
 * on bad input, so an instance only exists for a valid expression. IsTime is a set lookup for each
 * of minute, hour, day, month and weekday; seconds are ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ALog.Domain.TaskFoundation.Cron
{
    /// <summary>
    /// cron 形式 (分 時 日 月 曜日) のスケジュールです。各フィールドは *, 数値, 範囲 a-b, 間隔 /n, カンマ区切りの一覧を受け付けます。
    /// 省略した後ろのフィールドは * とみなします ("*/1" は毎分)。
    /// </summary>
    public class CronSchedule : ICronSchedule
    {
        /// <summary>
        /// The rows follow field order, and Parse and IsTime depend on it.
        /// </summary>
        private static readonly int[][] Bounds =
        {
            new[] { 0, 59 }, // minute
            new[] { 0, 23 }, // hour
            new[] { 1, 31 }, // day of month
            new[] { 1, 12 }, // month
            new[] { 0, 6 },  // day of week (0 = Sunday)
        };

        private readonly string expression;
        private readonly List<HashSet<int>> fields;

        public CronSchedule(string expression)
        {
            this.expression = expression;
            fields = Parse(expression);
        }

        public string GetExpression()
        {
            return expression;
        }

        /// <summary>
        /// Checks the expression passed in, not this instance's one, and leaves this schedule
        /// unchanged.
        /// </summary>
        public bool IsValid(string expression)
        {
            try
            {
                Parse(expression);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public bool IsTime(DateTime currentTime)
        {
            // All five fields must match, so a date has to satisfy both day-of-month and
            // day-of-week.
            return fields[0].Contains(currentTime.Minute)
                && fields[1].Contains(currentTime.Hour)
                && fields[2].Contains(currentTime.Day)
                && fields[3].Contains(currentTime.Month)
                && fields[4].Contains((int)currentTime.DayOfWeek);
        }

        private static List<HashSet<int>> Parse(string expression)
        {
            // An empty or null expression, or one with more than five fields, is rejected; missing
            // trailing fields become "*", so "30 2" means 02:30 every day.
            var parts = (expression ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0 || parts.Length > Bounds.Length)
            {
                throw new ArgumentException("Invalid cron expression. [" + expression + "]");
            }
            return Enumerable.Range(0, Bounds.Length)
                .Select(i => ParseField(i < parts.Length ? parts[i] : "*", Bounds[i][0], Bounds[i][1]))
                .ToList();
        }

        private static HashSet<int> ParseField(string field, int min, int max)
        {
            var values = new HashSet<int>();
            foreach (var item in field.Split(','))
            {
                var stepParts = item.Split('/');
                if (stepParts.Length > 2) throw new ArgumentException("Invalid cron field. [" + field + "]");
                // The step must lie between 1 and the field's maximum, which also keeps the loop
                // below from running forever.
                var step = stepParts.Length == 2 ? ParseNumber(stepParts[1], 1, max) : 1;

                int from, to;
                if (stepParts[0] == "*")
                {
                    from = min;
                    to = max;
                }
                else
                {
                    var range = stepParts[0].Split('-');
                    if (range.Length > 2) throw new ArgumentException("Invalid cron field. [" + field + "]");
                    from = ParseNumber(range[0], min, max);
                    // A range end must be at least its start. A lone number with a step runs up to
                    // the maximum, so minutes "5/15" give 5, 20, 35 and 50, while a plain "5" is
                    // only 5.
                    to = range.Length == 2 ? ParseNumber(range[1], from, max) : (stepParts.Length == 2 ? max : from);
                }
                // For example, "10-20/5" adds 10, 15 and 20, and a comma list such as "1,3" merges
                // its items into one set.
                for (var v = from; v <= to; v += step)
                {
                    values.Add(v);
                }
            }
            return values;
        }

        private static int ParseNumber(string text, int min, int max)
        {
            if (!int.TryParse(text, out var value) || value < min || value > max)
            {
                throw new ArgumentException("Invalid cron value. [" + text + "]");
            }
            return value;
        }
    }
}
