/*
 * Names and limits for holiday master data: the kinds of holiday entry, the original master file
 * name and its XML element names, and the largest allowed ID.
 */
using ALog.Domain.Common;

namespace ALog.Domain.Common
{
    /// <summary>
    /// 休日情報の自動更新の情報
    /// </summary>
    public class HolidayConfig
    {
        /// <summary>
        /// The explicit numbers 0 to 2 fix each kind's integer value independently of declaration
        /// order.
        /// </summary>
        public enum Holiday_Division
        {
            /// <summary>データの種類：固定日付</summary>
            DATA_FIXED = 0,
            /// <summary>データの種類：固定範囲の期間</summary>
            DATA_RANGE = 1,
            /// <summary>データの種類：振替休日</summary>
            DATA_CHANGE = 2,
        }

        public const string HOLIDAYMASTER_ORG_FILENAME = "Holiday_org.xml";
        public const string HOLIDAYS_ELEMENT = "Holidays";
        public const string HOLIDAY_ELEMENT = "Holiday";

        /// <summary>IDの最大値</summary>
        public const int MAX_ID_ORG = 10000;
    }
}
