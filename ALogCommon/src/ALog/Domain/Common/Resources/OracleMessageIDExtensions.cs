/*
 * Builds messages from OracleMessageResource, using the OracleMessageID member name as the
 * resource key. ToMessage formats for a supplied culture or, when that is null, the current one;
 * ToRawMessage reads with the current UI culture.
 */
using System.Globalization;

namespace ALog.Domain.Common.Resources
{
    public static class OracleMessageIDExtensions
    {
        public static string ToMessage(
            this OracleMessageID id, CultureInfo culture, params object[] args)
        {
            // Ten empty strings stand in for {0} to {9} when no arguments are passed, so
            // string.Format does not throw on placeholders that nothing fills.
            object[] msgStrs = {"", "", "", "", "", "", "", "", "", ""};

            if (0 == args.Length)
            {
                return string.Format(
                        culture,
                        OracleMessageResource.ResourceManager.GetString(id.ToString(), culture),
                        msgStrs);
            }

            return string.Format(
                       culture,
                       OracleMessageResource.ResourceManager.GetString(id.ToString(), culture),
                       args);
        }

        public static string ToMessage(
            this OracleMessageID id, params object[] args)
        {
            return ToMessage(id, (CultureInfo)null, args);
        }

        public static string ToRawMessage(this OracleMessageID id)
        {
            return OracleMessageResource.ResourceManager.GetString(id.ToString());
        }

               /// <summary>
               /// Only an explicit empty array reaches the no-argument branch; id.ToRawMessage()
               /// binds to the overload above and keeps placeholders intact.
               /// </summary>
               public static string ToRawMessage(this OracleMessageID id, params object[] args)
        {
            var rawMsg = ToRawMessage(id);

            if (string.IsNullOrEmpty(rawMsg)) return rawMsg;

            object[] msgStrs = { "", "", "", "", "", "", "", "", "", "" };

            return (0 == args.Length) ? string.Format(rawMsg, msgStrs) : string.Format(rawMsg, args);
        }
    }
}
