/*
 * Time helpers for rounding DateTimes to fixed intervals, picking the latest or earliest of
 * several values, fixed-width date text, and a replaceable clock. Now returns a Func<DateTime>
 * that reads DateTime.Now unless a fixed time was registered through SetCurrentTime. Registrations
 * live in a NamedTimes instance held per thread and are keyed by the full name of the method that
 * reads Now, with an unnamed default for every other caller. ResetCurrentTime removes a
 * registration.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;

namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// Floor and Ceil work on ticks counted from DateTime.MinValue, so results align to midnight
    /// only when the interval divides a day evenly; a zero interval or null input is returned
    /// unchanged. Floor computes ((t + i) / i - 1) * i: for 10:07 and 10 minutes, (607 + 10) / 10 =
    /// 61, minus 1 is 60, times 10 gives 10:00. Ceil computes (t + i - 1) / i * i: (607 + 9) / 10 =
    /// 61, times 10 gives 10:10. A time already on a boundary, such as 10:10, is returned unchanged
    /// by both.
    /// </summary>
    public static class TimeUtil
    {
        /// <summary>
        /// 指定された時刻を指定した区切りで丸める
        /// </summary>
        /// <param name="input">元になる時刻、午前零時からの経過時間を区切りに合わせて切り捨てる</param>
        /// <param name="interval">午前零時からの経過時間を切り捨てる時の区切りとなる時間</param>
        /// <returns>指定された時刻を、指定した時間間隔で切り捨てた時刻。</returns>
        public static DateTime Floor(DateTime input, TimeSpan interval)
        {
            // 指定時刻を指定した時刻間隔の切捨て後データ取得が可能な時刻に変形して返す
            // 例）01:53　-（Interval:5分）->　01:50   [指定時刻 -(指定区切り時間)-> 切捨て後データ参照時刻]
            // 例）00:52　-（Interval:15分）->　00:45  [指定時刻 -(指定区切り時間)-> 切捨て後データ参照時刻]
            return interval == TimeSpan.Zero ? input : new DateTime(((input.Ticks + interval.Ticks) / interval.Ticks - 1) * interval.Ticks, input.Kind);
        }

        /// <summary>
        /// 指定された時刻を指定した区切りで繰り上げる
        /// </summary>
        /// <param name="input">元になる時刻・繰り上げる対象となる午前零時からの経過時間</param>
        /// <param name="interval">午前零時からの経過時間を切り上げる時の区切りとなる時間</param>
        /// <returns>指定された時刻を、指定した時間間隔で切り上げた時刻。</returns>
        public static DateTime Ceil(DateTime input, TimeSpan interval)
        {
            // 指定時刻を指定した時刻間隔の切上げ後データ取得が可能な時刻に変形して返す
            // 例）01:53　-（Interval:5分）->　01:55   [指定時刻 -(指定区切り時間)-> 切上げ後データ参照時刻]
            // 例）00:52　-（Interval:15分）->　01:00  [指定時刻 -(指定区切り時間)-> 切上げ後データ参照時刻]
            return interval == TimeSpan.Zero ? input : new DateTime((input.Ticks + interval.Ticks - 1) / interval.Ticks * interval.Ticks, input.Kind);
        }

        /// <summary>
        /// 指定された時刻を指定した区切りで切り捨てる
        /// </summary>
        /// <param name="input">元になる時刻、午前零時からの経過時間を区切りに合わせて切り捨てる</param>
        /// <param name="interval">午前零時からの経過時間を切り捨てる時の区切りとなる時間</param>
        /// <returns>指定された時刻を、指定した時間間隔で切り捨てた時刻。</returns>
        public static DateTime? Floor(DateTime? input, TimeSpan interval)
        {
            // 指定時刻を指定した時刻間隔の切捨て後データ取得が可能な時刻に変形して返す
            // 例）01:53　-（Interval:5分）->　01:50   [指定時刻 -(指定区切り時間)-> 切捨て後データ参照時刻]
            // 例）00:52　-（Interval:15分）->　00:45  [指定時刻 -(指定区切り時間)-> 切捨て後データ参照時刻]
            return interval == TimeSpan.Zero || input == null ? input : new DateTime(((input.Value.Ticks + interval.Ticks) / interval.Ticks - 1) * interval.Ticks, input.Value.Kind);
        }

        /// <summary>
        /// 指定された時刻を指定した区切りで繰り上げる
        /// </summary>
        /// <param name="input">元になる時刻・繰り上げる対象となる午前零時からの経過時間</param>
        /// <param name="interval">午前零時からの経過時間を切り上げる時の区切りとなる時間</param>
        /// <returns>指定された時刻を、指定した時間間隔で切り上げた時刻。</returns>
        public static DateTime? Ceil(DateTime? input, TimeSpan interval)
        {
            // 指定時刻を指定した時刻間隔の切上げ後データ取得が可能な時刻に変形して返す
            // 例）01:53　-（Interval:5分）->　01:55   [指定時刻 -(指定区切り時間)-> 切上げ後データ参照時刻]
            // 例）00:52　-（Interval:15分）->　01:00  [指定時刻 -(指定区切り時間)-> 切上げ後データ参照時刻]
            return interval == TimeSpan.Zero || input == null ? input : new DateTime((input.Value.Ticks + interval.Ticks - 1) / interval.Ticks * interval.Ticks, input.Value.Kind);
        }

        public static DateTime Latest(params DateTime[] datetimes)
        {
            // An empty argument list returns the seed: Latest() gives DateTime.MinValue and
            // Earliest() gives DateTime.MaxValue. The same holds for the Date and TimeSpan
            // overloads below.
            return datetimes.Aggregate(DateTime.MinValue, (a, b) => a > b ? a : b);
        }

        public static DateTime Earliest(params DateTime[] datetimes)
        {
            return datetimes.Aggregate(DateTime.MaxValue, (a, b) => a > b ? b : a);
        }

        public static Date Latest(params Date[] datetimes)
        {
            return datetimes.Aggregate(Date.MinValue, (a, b) => a > b ? a : b);
        }

        public static Date Earliest(params Date[] datetimes)
        {
            return datetimes.Aggregate(Date.MaxValue, (a, b) => a > b ? b : a);
        }

        public static TimeSpan Max(params TimeSpan[] timespans)
        {
            return timespans.Aggregate(TimeSpan.MinValue, (a, b) => a > b ? a : b);
        }

        public static TimeSpan Min(params TimeSpan[] timespans)
        {
            return timespans.Aggregate(TimeSpan.MaxValue, (a, b) => a > b ? b : a);
        }

        /// <summary>
        /// Holds the clock overrides: named functions in timerEntry and an unnamed default in
        /// _defaultTimer. Both static fields are ThreadStatic, so each thread gets its own instance
        /// and default, and registrations made on one thread are invisible to others.
        /// </summary>
        public class NamedTimes
        {
            [ThreadStatic]
            internal static Func<DateTime> _defaultTimer;

            [ThreadStatic]
            private static NamedTimes theInstance;
            private static readonly object lockObj = new object();

            private readonly ConcurrentDictionary<string, Func<DateTime>> timerEntry;

            // Singleton化
            private NamedTimes()
            {
                timerEntry = new ConcurrentDictionary<string, Func<DateTime>>();
            }
            public static NamedTimes GetInstance()
            {
                if (theInstance == null)
                {
                    lock (lockObj)
                    {
                        if (theInstance == null)
                        {
                            theInstance = new NamedTimes();
                        }
                    }
                }
                return theInstance;
            }

            public static bool IsInstanceReady()
            {
                lock (lockObj)
                {
                    // Reports false on a thread that has never called GetInstance, which lets Now
                    // skip the stack walk and name lookup there.
                    return theInstance != null;
                }
            }

            internal Func<DateTime> Find(string targetFqn)
            {
                // Lookup order is a registered entry for targetFqn, then the thread's default
                // timer, then DateTime.Now. When there are no named entries at all, the name is
                // not consulted.
                if (!timerEntry.Any()) return _defaultTimer ?? (() => DateTime.Now);

                if (string.IsNullOrEmpty(targetFqn))
                    return _defaultTimer ?? (() => DateTime.Now);

                Func<DateTime> foundFunc;
                return timerEntry.TryGetValue(targetFqn, out foundFunc) ? foundFunc : _defaultTimer ?? (() => DateTime.Now);
            }

            internal void Register(string targetFqn, Func<DateTime> current)
            {
                if (string.IsNullOrEmpty(targetFqn))
                {
                    // An empty name replaces the thread's default clock instead of adding a
                    // dictionary entry. A later registration under the same name overwrites the
                    // earlier one.
                    _defaultTimer = current;
                    return;
                }

                timerEntry.AddOrUpdate(targetFqn, current, (k, v) => current);
            }

            internal void UnRegister(string targetFqn)
            {
                // 本処理ではnullであり得ないので、コードレースによる不確定な行を発生させずに
                // 且つブランチさせないようにしたい --> 分岐を減らすために空に更新
                if (string.IsNullOrEmpty(targetFqn))
                {
                    // Resetting the unnamed entry restores the real clock rather than clearing
                    // _defaultTimer.
                    _defaultTimer = () => DateTime.Now;
                }

                Func<DateTime> ignore;
                timerEntry.TryRemove(targetFqn, out ignore);
            }
        }

        public static Func<DateTime> Now
        {
            get
            {
                if (!NamedTimes.IsInstanceReady())
                    return () => DateTime.Now;

                // Frame 1 is the method that read Now, so the lookup key is its declaring type's
                // full name, a dot and the method name, for example Sample.Jobs.Runner.Execute.
                // SetCurrentTime must use that same string to override this caller.
                var stackFrame = new System.Diagnostics.StackFrame(1);
                System.Reflection.MethodBase methodBase = stackFrame.GetMethod();
                string label = methodBase.DeclaringType.FullName + "." + methodBase.Name;

                return NamedTimes.GetInstance().Find(label);
            }

            // Assigning Now replaces the unnamed default clock for the current thread.
            private set { NamedTimes.GetInstance().Register(string.Empty, value); }
        }

        public static void SetCurrentTime(string timeFqn, DateTime current)
        {
            // The time is captured once, so the registered clock stays frozen at current until it
            // is replaced or reset.
            NamedTimes.GetInstance().Register(timeFqn, () => current);
        }

        public static void SetCurrentTime(DateTime current)
        {
            NamedTimes.GetInstance().Register(string.Empty, () => current);
        }

        public static void ResetCurrentTime(string timeFqn)
        {
            NamedTimes.GetInstance().UnRegister(timeFqn);
        }

        public static void ResetCurrentTime()
        {
            NamedTimes.GetInstance().UnRegister(string.Empty);
        }

        /// <summary>
        /// yyyy/MM/dd HH:mm:ss.fff 変換
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string ToGroongaImportString(DateTime dt)
        {
            // Digits are computed arithmetically, giving a fixed-width result that does not depend
            // on culture, with leading zeros where needed. For example, year 987, month 3, day 5
            // at 07:08:09.045 gives 0987/03/05 07:08:09.045, since 987 / 1000 = 0 supplies the
            // first digit.
            char[] buf = new char[] {
                //yyyy/
                (char)(dt.Year / 1000 + '0'), (char)(dt.Year / 100 % 10 + '0'), (char)(dt.Year / 10 % 10 + '0'), (char)(dt.Year % 10 + '0'),
                '/',
                //MM
                (char)(dt.Month / 10 + '0'), (char)(dt.Month % 10 + '0'),
                '/',
                //dd' '
                (char)(dt.Day / 10 + '0'), (char)(dt.Day % 10 + '0'),
                ' ',
                //HH
                (char)(dt.Hour / 10 + '0'), (char)(dt.Hour % 10 + '0'),
                ':',
                //mm
                (char)(dt.Minute / 10 + '0'), (char)(dt.Minute % 10 + '0'),
                ':',
                //ss'.'
                (char)(dt.Second / 10 + '0'), (char)(dt.Second % 10 + '0'),
                '.',
                //fff
                (char)(dt.Millisecond / 100 + '0'), (char)(dt.Millisecond / 10 % 10 + '0'), (char)(dt.Millisecond % 10 + '0'),
            };
            return new string(buf);
        }
    }
}
