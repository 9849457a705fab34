/*
 * Sends each frame as one UDP datagram through a new UdpClient that is created per call and
 * disposed afterwards; nothing is read back.
 */
namespace ALog.Domain.Common.Utilities.Syslog
{
    using System.Net.Sockets;

    public class UdpSyslogMessageSender : IMessageSender
    {
        public void SendMessage(IMessageFrame converter, string host, int port)
        {
            using (var updClient = new UdpClient())
            {
                var body = converter.GetBytes();
                updClient.Send(body, body.Length, host, port);
                updClient.Close();
            }
        }
    }

}
