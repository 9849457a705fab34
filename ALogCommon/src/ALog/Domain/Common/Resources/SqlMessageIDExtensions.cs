/*
 * Resolves SqlMessageID values to text in SqlMessageResource by member name and formats them. Both
 * ToMessage overloads end in the one that takes a culture, where a null culture means the current
 * culture for both lookup and formatting.
 */
using System.Globalization;

namespace ALog.Domain.Common.Resources
{
    public static class SqlMessageIDExtensions
    {
        public static string ToMessage(
            this SqlMessageID id, CultureInfo culture, params object[] args)
        {
            // When args is empty, {0} to {9} are replaced by empty strings; a placeholder above
            // {9} would still throw FormatException.
            object[] msgStrs = { "", "", "", "", "", "", "", "", "", "" };

            if (0 == args.Length)
            {
                return string.Format(
                    culture,
                    SqlMessageResource.ResourceManager.GetString(id.ToString(), culture),
                    msgStrs);
            }

            return string.Format(
                    culture,
                    SqlMessageResource.ResourceManager.GetString(id.ToString(), culture),
                    args);
        }

        public static string ToMessage(
            this SqlMessageID id, params object[] args)
        {
            return ToMessage(id, (CultureInfo)null, args);
        }

        public static string ToRawMessage(this SqlMessageID id)
        {
            return SqlMessageResource.ResourceManager.GetString(id.ToString());
        }

        public static string ToRawMessage(this SqlMessageID id, params object[] args)
        {
            var rawMsg = ToRawMessage(id);

            // A missing or empty resource string is returned unchanged instead of being passed to
            // string.Format.
            if (string.IsNullOrEmpty(rawMsg)) return rawMsg;

            object[] msgStrs = { "", "", "", "", "", "", "", "", "", "" };

            return (0 == args.Length) ? string.Format(rawMsg, msgStrs) : string.Format(rawMsg, args);
        }
    }
}
