/*
 * Reads and sets Groonga server settings. Each call requires a zero status code in the response
 * header, and otherwise throws with the server's message.
 */
using System;
using Newtonsoft.Json.Linq;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        public int SetCacheLimit(int limit)
        {
            var p=ConvertSingleParam("max",limit.ToString());
            dynamic responseJson = AccessServer("cache_limit", p, 600000);
            if (responseJson[0][0] != 0)
                throw new Exception(responseJson[0][3]);
            // The returned value is what SafeUnmap keeps as the earlier limit to restore.
            return responseJson[1];
        }

        public GrnHowToUseRangeIndex GetLogical_Parameters()
        {
            dynamic responseJson = AccessServerNonParameter("logical_parameters", 600000);
            if (responseJson[0][0] != 0)
                throw new Exception(responseJson[0][3]);
            // Enum.Parse ignores case and throws if range_index names no GrnHowToUseRangeIndex
            // member.
            return (GrnHowToUseRangeIndex)Enum.Parse(typeof(GrnHowToUseRangeIndex), responseJson[1].range_index.ToString(), true);
        }
    }
}
