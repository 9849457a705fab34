/*
 * Looks up AppTextResource strings keyed by the AppTextID member name and fills in arguments.
 * ToMessage formats for a given culture, or for the current culture when that is null;
 * ToRawMessage uses the resource manager's plain lookup.
 */
using System.Globalization;

namespace ALog.Domain.Common.Resources
{
    public static class AppTextIDExtensions
    {
        public static string ToMessage(
            this AppTextID id, CultureInfo culture, params object[] args)
        {
            // With no arguments, placeholders {0} to {9} get empty strings, so a message that
            // expects arguments still formats instead of throwing FormatException.
            object[] msgStrs = { "", "", "", "", "", "", "", "", "", "" };

            if (0 == args.Length)
            {
                return string.Format(
                    culture,
                    AppTextResource.ResourceManager.GetString(id.ToString(), culture),
                    msgStrs);
            }

            return string.Format(
                    culture,
                    AppTextResource.ResourceManager.GetString(id.ToString(), culture),
                    args);
        }

        public static string ToMessage(
            this AppTextID id, params object[] args)
        {
            return ToMessage(id, (CultureInfo)null, args);
        }

        public static string ToRawMessage(this AppTextID id)
        {
            return AppTextResource.ResourceManager.GetString(id.ToString());
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless overload instead, which keeps
        /// placeholders untouched; a missing or empty string is returned as is.
        /// </summary>
        public static string ToRawMessage(this AppTextID id, params object[] args)
        {
            var rawMsg = ToRawMessage(id);

            if (string.IsNullOrEmpty(rawMsg)) return rawMsg;

            object[] msgStrs = { "", "", "", "", "", "", "", "", "", "" };

            return (0 == args.Length) ? string.Format(rawMsg, msgStrs) : string.Format(rawMsg, args);
        }
    }
}
