/*
 * Tags a Win32Exception with the API name and its native error code in Data, then returns it so
 * the call can sit inside a throw.
 */
using System.ComponentModel;

namespace System.ComponentModel
{
    public static class Win32Extensions
    {
        public static Win32Exception SetApiName(this Win32Exception ex, string apiName)
        {
            ex.AddData("API", apiName);
            ex.AddData("ErrorCode", ex.NativeErrorCode);
            return ex;
        }
    }
}
