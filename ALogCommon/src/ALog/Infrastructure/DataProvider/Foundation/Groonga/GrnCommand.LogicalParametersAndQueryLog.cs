/*
 * Sets Groonga's logical_parameters range_index mode and adds query-log flags. Both send an enum
 * member's name as a single parameter, allow ten minutes for a reply, and throw with the server's
 * message on a non-zero return code.
 */
using Newtonsoft.Json.Linq;
using System;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        /// <summary>
        /// logical_parameters
        /// </summary>
        /// <param name="indexMode"></param>
        public void SetLogicalParameters(GrnHowToUseRangeIndex indexMode)
        {
            // typeof(GrnHowToUseRangeIndex) is used directly, so the result matches
            // Enum.GetName(indexMode.GetType(), indexMode).
            string sendString = ConvertSingleParam("range_index", Enum.GetName(typeof(GrnHowToUseRangeIndex), indexMode));
            var json = AccessServer("logical_parameters", sendString, 600000);
            // The dynamic code is cast to int before comparison, so a numeric JSON token compares
            // as an integer.
            if ((int)(json[0][0]) != 0)
            {
                throw new Exception(json[0][3]);
            }
        }

        /// <summary>
        /// query_log_flags_add command
        /// </summary>
        /// <param name="flag"></param>
        /// <returns>int</returns>
        public int AddQueryLogFlags(GroongaQueryLogFlags flag)
        {
            string param = Enum.GetName(typeof(GroongaQueryLogFlags), flag);
            string sendString = ConvertSingleParam("flags", param);
            var json = AccessServer("query_log_flags_add", sendString, 600000);
            if ((int)(json[0][0]) != 0)
            {
                throw new Exception(json[0][3]);
            }
            // Non-zero codes threw above, so the returned value is always 0.
            return (int)json[0][0];
        }
    }
}
