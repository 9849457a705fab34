namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents an appender of SyslogServer.
    /// </summary>
    /// <remarks>
    /// The appender means a part of SyslogServer module.
    /// The SyslogServer is composed a list of Appender.
    /// </remarks>
    public interface IAppender
    {
        /// <summary>
        /// Tells whether this Appender is enabled or not.
        /// </summary>
        /// <remarks>
        /// If the value of Enabled is false, the appender does not work.
        /// </remarks>
        bool Enabled { get; }

        /// <summary>
        /// Gets the name of this Appender.
        /// </summary>
        /// <remarks>
        /// It doesn't have to be unique string. Just need to easily understand.
        /// </remarks>
        string Name { get; }

        /// <summary>
        /// append Start state to internal state.
        /// </summary>
        void Start();
        /// <summary>
        /// outputs syslog message using with this IAppender.
        /// </summary>
        /// <param name="message"><see cref="ISyslogMessage"/></param>
        void Write(ISyslogMessage message);
        /// <summary>
        /// append Stop state to internal state.
        /// </summary>
        void Stop();
    }
}
