/*
 * Single entry point for sending a syslog message. Each call picks a frame factory and a sender
 * factory from the two dictionaries and builds a fresh frame with the character limit. It then
 * fills in facility, severity, time, host and text, and hands the frame to the sender. No state is
 * kept between calls.
 */
namespace ALog.Domain.Common.Utilities.Syslog
{
    using System;
    using System.Collections.Generic;
    using System.Net;

    public class SyslogMessageSender
    {
        public const int NoTruncate = -1;

        public enum FrameType
        {
            RFC3164 = 1,
        }

        public enum SenderType
        {
            UDP = 1,
        }

        /// <summary>
        /// Only RFC3164 and UDP are registered, so an enum value without an entry makes the indexer
        /// throw KeyNotFoundException.
        /// </summary>
        readonly Dictionary<FrameType, Func<int, IMessageFrame>> messageFrameSpec =
            new Dictionary<FrameType, Func<int, IMessageFrame>>
            {
                {FrameType.RFC3164, charLimit => new Rfc3164MessageFrame(charLimit)},
            };

        readonly Dictionary<SenderType, Func<IMessageSender>> messageSenderSpec =
            new Dictionary<SenderType, Func<IMessageSender>>
            {
                {SenderType.UDP, () => new UdpSyslogMessageSender()}
            };

        public void SendMessage(string remoteHost, int remotePort, string localHost,
        Facility.FacilityValue facility, Severity.SeverityValue severity,
        string message, int charLimit = NoTruncate,
        SenderType senderType = SenderType.UDP,
        FrameType frameType = FrameType.RFC3164)
        {
            var messageFrame = messageFrameSpec[frameType](charLimit);
            var messageSender = messageSenderSpec[senderType]();

            messageFrame.Facility = new Facility(facility);
            messageFrame.Severity = new Severity(severity);
            messageFrame.Date = TimeUtil.Now();
            // A null or empty localHost falls back to the machine's own host name, so the header
            // always carries one.
            messageFrame.HostName = string.IsNullOrEmpty(localHost) ? Dns.GetHostName() : localHost;
            messageFrame.Message = message;

            messageSender.SendMessage(messageFrame, remoteHost, remotePort);
        }
    }
}
