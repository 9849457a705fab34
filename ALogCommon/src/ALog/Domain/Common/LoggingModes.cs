/*
 * Logging modes; Always is an alias of WriteCall, both equal to 1.
 */
namespace ALog.Domain.Common
{
    public enum LoggingModes
    {
        None = 0,
        WriteCall = 1,
        Always = WriteCall
    }
}
