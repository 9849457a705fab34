/*
 * An IServerConnection that connects to nothing. Its Name is null, and Connect and Reconnect both
 * return a result with status None without any network access.
 */
using ALog.Domain.Common;

namespace ALog.Domain.Common
{
    public class NullConnection : IServerConnection
    {
        public string Name
        {
            get { return null; }
        }
        public NullConnection()
        {
        }
        public ConnectionResult Reconnect()
        {
            return new ConnectionResult{ Status = ConnectionStatus.None };
        }
        public ConnectionResult Connect()
        {
            return new ConnectionResult{ Status = ConnectionStatus.None };
        }
    }
}
