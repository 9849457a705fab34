/*
 * Maps each ReportScopeDetail value to a display string or a table header by using the enum's
 * integer value as an index into a four-entry table.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    public static class ReportScopeDetailExt
    {
        /// <summary>
        /// The table is built on each call. Value 0 yields an empty string, and any value outside 0
        /// to 3 throws IndexOutOfRangeException; GetTableHeaderName follows the same layout.
        /// </summary>
        public static string GetDisplayName(this ReportScopeDetail reportScopeDetail)
        {
            var table = new string[]
            {
				"",
				AppTextID.c_at_date.ToRawMessage(),
				AppTextID.c_at_cc_agent.ToRawMessage(),
				AppTextID.c_at_agent.ToRawMessage(),
            };
            return table[(int)reportScopeDetail];
        }
        public static AppText GetTableHeaderName(this ReportScopeDetail reportScopeDetail)
        {
            var table = new AppText[]
            {
                AppText.Empty,
                AppTextID.st_date.ToText(),
                AppTextID.common_cc_agent.ToText(),
                AppTextID.tx_agent.ToText(),
            };
            return table[(int)reportScopeDetail];
        }
    }
}
