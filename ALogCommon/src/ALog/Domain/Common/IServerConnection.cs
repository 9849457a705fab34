/*
 * Named server connection that can connect or reconnect, returning a ConnectionResult.
 */
namespace ALog.Domain.Common
{
    public interface IServerConnection
    {
        string Name { get; }

        ConnectionResult Reconnect();
        ConnectionResult Connect();
    }
}
