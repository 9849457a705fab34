/*
 * Carries one port number, used for both TCP and UDP when the config is initialized.
 */
using ALog.Domain.Common;

namespace ALog.Application.SyslogEngine
{
    public class InitAppData
    {
        public int TcpPort { get; set; }
        public int UdpPort { get; set; }

        public InitAppData(int port)
        {
            TcpPort = port;
            UdpPort = port;
        }
    }
}
