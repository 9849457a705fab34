/*
 * An IServerConnection for a named server reached with a given account. Connecting is delegated to
 * a NetConnection created once in the constructor, and the server string is exposed as Name.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Wnet;

namespace ALog.Domain.Common
{
    public class SmbConnection : IServerConnection
    {
        public string Name { get; private set; }
        public SmbConnection(string server, Account account)
        {
            Name = server;
            this.netconn = new NetConnection(server, account, false);
        }
        public ConnectionResult Reconnect()
        {
            return this.netconn.ReconnectToAccessOrStrictRetry();
        }
        public ConnectionResult Connect()
        {
            return this.netconn.Connect();
        }

        private readonly NetConnection netconn;
    }
}
