/*
 * Sends one message frame to the host and port given.
 */
namespace ALog.Domain.Common.Utilities.Syslog
{
    public interface IMessageSender
    {
        void SendMessage(IMessageFrame converter, string host, int port);
    }
}
