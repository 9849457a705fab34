/*
 * Assembly-level attribute, repeatable, that pairs an ALogProductKind with a release date given as
 * a "yyyy-MM-dd" string. The constructor parses the date once and keeps it as separate year, month
 * and day fields. Each read rebuilds both a text form and a DateTime from those fields.
 */
namespace ALog.Domain.Common
{
    using System;

    /// <summary>
    /// ビルド日数を取得する為のAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class AssemblyReleaseDateAttribute : Attribute
    {
        ///<summary>年</summary>
        private readonly int _year;

        ///<summary>月</summary>
        private readonly int _month;

        ///<summary>日</summary>
        private readonly int _day;

        public AssemblyReleaseDateAttribute(ALogProductKind aLogProductKind, string releaseDateString)
        {
            ALogProductKind = aLogProductKind;

            // 文字列の日付で DateTime に変換して保持する
            var date = DateTime.ParseExact(releaseDateString, "yyyy-MM-dd", null);

            _year = date.Year;
            _month = date.Month;
            _day = date.Day;
        }

        /// <summary>
        /// Amiya形式での日付
        /// </summary>
        public string DateAsBriteraFormat
        {
            // MonthTable is zero-based, hence _month - 1. Month 3 and day 5 produce "MAR.05."
            // followed by the year as four digits.
            get { return string.Format("{0}.{1:D2}.{2:D4}", MonthTable[_month - 1], _day, _year); }
        }

        /// <summary>
        /// DateTime型の日付
        /// </summary>
        public DateTime DateAsInstance
        {
            get { return new DateTime(_year, _month, _day, 0, 0, 0); }
        }

        ///<summary>月テーブル</summary>
        private static readonly string[] MonthTable = { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };

        /// <summary>
        /// ALogの製品種別
        /// </summary>
        public ALogProductKind ALogProductKind { get; }
    }
}
