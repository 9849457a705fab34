/*
 * Connection states; zero is reserved for Undefined.
 */
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    public enum ConnectionStatus
    {
        Undefined = 0,
        None = 1,
        Connecting = 2,
        Conflict = 3
    }
}
