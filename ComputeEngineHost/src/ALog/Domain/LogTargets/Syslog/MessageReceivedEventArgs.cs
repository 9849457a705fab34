namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Carries one received message to MessageReceiver.
    /// </summary>
    public class MessageReceivedEventArgs
    {
        public MessageReceivedEventArgs(ISyslogMessage message)
        {
            Message = message;
        }

        public ISyslogMessage Message { get; }
    }
}
