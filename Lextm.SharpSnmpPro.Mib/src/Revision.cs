/*
 * Checks a MIB revision timestamp token and, on success, records it as a UTC DateTime. The
 * constructor only keeps the token and the description, so Time stays at its default until
 * Validate accepts the token text. Validate reads the text from the token and checks its shape and
 * then each field in turn. It stops at the first problem, adds one WrongRevision warning to the
 * registry and returns false.
 */
using System;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    public class Revision
    {
        private string description;
        /// <summary>
        /// Left at default(DateTime) until Validate succeeds; a failed Validate does not change it.
        /// </summary>
        private DateTime time;
        private 핓.핇 token;

        public string Description
        {
            get
            {
                return this.description;
            }

            private set
            {
                this.description = value;
            }
        }

        public DateTime Time
        {
            get
            {
                return this.time;
            }

            private set
            {
                this.time = value;
            }
        }

        [CLSCompliant(false)]
        public Revision(핓.핇 revision, string description)
        {
            this.Description = description;
            token = revision;
        }

        public bool Validate(ErrorRegistry registry, string file)
        {
            string revision = token.핓();
            // Accepted lengths count the surrounding quotes and the trailing Z: 13 for a two-digit
            // year (quote, YYMMDDHHMM, Z, quote) and 15 for a four-digit year (quote,
            // YYYYMMDDHHMM, Z, quote).
            if (revision.Length != 13 && revision.Length != 15)
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.핁() + revision, token, file);
                return false;
            }

            if (revision[0] != '"' || revision[revision.Length - 1] != '"')
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.핆() + revision, token, file);
                return false;
            }

            // Z must sit just before the closing quote, at index 11 or 13.
            if (revision[revision.Length - 2] != 'Z')
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.핇() + revision, token, file);
                return false;
            }

            // Field offsets shift by two when the year has four digits. For "200501011200Z"
            // (length 15), the year at index 1 is 2005, the month at 5 is 01, the day at 7 is 01,
            // the hour at 9 is 12 and the minute at 11 is 00.
            string yearString = revision.Substring(1, revision.Length == 13 ? 2 : 4);
            int year;
            if (!int.TryParse(yearString, out year))
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.픻() + yearString, token, file);
                return false;
            }

            string monthString = revision.Substring(revision.Length == 13 ? 3 : 5, 2);
            int month;
            if (!int.TryParse(monthString, out month))
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.햇() + monthString, token, file);
                return false;
            }

            string dayString = revision.Substring(revision.Length == 13 ? 5 : 7, 2);
            int day;
            if (!int.TryParse(dayString, out day))
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.핹() + dayString, token, file);
                return false;
            }

            string hourString = revision.Substring(revision.Length == 13 ? 7 : 9, 2);
            int hour;
            if (!int.TryParse(hourString, out hour))
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.픪() + hourString, token, file);
                return false;
            }

            string minuteString = revision.Substring(revision.Length == 13 ? 9 : 11, 2);
            int minute;
            if (!int.TryParse(minuteString, out minute))
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.햊() + minuteString, token, file);
                return false;
            }

            // A parsed year of 0 becomes 2000, and any other value below 100 is read as 19xx, so
            // 99 gives 1999. Four-digit text such as 0050 is treated the same way and gives 1950.
            if (year == 0)
            {
                year = 2000;
            }

            if (year < 100)
            {
                year += 1900;
            }

            // Range checks run only after every field has parsed, and they reuse the parse-failure
            // message prefixes.
            if (month < 1 || month > 12)
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.햇() + monthString, token, file);
                return false;
            }

            // The month is checked first because DaysInMonth throws on a month outside 1..12. It
            // also knows leap years, so 960229 passes and 970229 fails.
            if (day < 1 || day > DateTime.DaysInMonth(year, month))
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.핹() + dayString, token, file);
                return false;
            }

            if (hour < 0 || hour > 23)
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.픪() + hourString, token, file);
                return false;
            }

            if (minute < 0 || minute > 59)
            {
                registry.AddWarning(WarningCategory.WrongRevision, d.fv.햊() + minuteString, token, file);
                return false;
            }

            // Neither form carries seconds, so they are set to zero.
            Time = new DateTime(year, month, day, hour, minute, 0, DateTimeKind.Utc);
            return true;
        }
    }
}
