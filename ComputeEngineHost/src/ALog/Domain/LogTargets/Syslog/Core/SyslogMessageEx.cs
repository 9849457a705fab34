using ALog.Domain.Common.Utilities.Syslog;
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Text;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    public class SyslogMessageEx : ISyslogMessage
    {
        public Facility Facility { get; }

        public Severity Severity { get; }

        public IPEndPoint RemoteEndPoint { get; }

        public DateTime Received { get; }

        public string Text { get; set; }

        public Encoding TextEncoding { get; set; }

        public long FrameSize { get; }

        private readonly byte[] _rawMessage = null;

        /// <summary>
        /// For Receiver the constructor use
        /// </summary>
        /// <param name="receivedDateTme"></param>
        /// <param name="remoteEndPoint"></param>
        /// <param name="messageReceived"></param>
        public SyslogMessageEx(DateTime receivedDateTme, IPEndPoint remoteEndPoint, byte[] messageReceived)
        {
            _rawMessage = messageReceived;
            TextEncoding = Encoding.UTF8;


            Received = receivedDateTme;
            RemoteEndPoint = remoteEndPoint;

            // Parse SYSLOG content for host/datetime.
            Text = string.Empty;
            var pos = GetPriorityValue(messageReceived, out int prio);


            Facility = new Facility(prio / 8); // rfc 3164, page 8
            Severity = new Severity(prio % 8); // rfc 3164, paeg 8

            var bufferCount = messageReceived.Length - pos;
            if (bufferCount <= 0)
            {
                // No Text?

                Text = "";
            }

            Text = TextEncoding.GetString(messageReceived, pos, bufferCount);

            FrameSize = messageReceived.Length;
        }

        /// <summary>
        /// For Trap Listener the contructor use.
        /// </summary>
        /// <param name="receivedDataTime"></param>
        /// <param name="remoteEndPoint"></param>
        /// <param name="facility"></param>
        /// <param name="severity"></param>
        /// <param name="message"></param>
        public SyslogMessageEx(DateTime receivedDataTime, IPEndPoint remoteEndPoint,
                                    Facility.FacilityValue facility, Severity.SeverityValue severity,
                                    string message)
        {
            _rawMessage = new byte[0];
            TextEncoding = Encoding.UTF8;

            Text = message;
            Facility = new Facility(facility);
            Severity = new Severity(severity);

            Received = receivedDataTime;

            RemoteEndPoint = remoteEndPoint;

            _rawMessage = Encoding.UTF8.GetBytes(message);
            FrameSize = _rawMessage.LongLength;
        }

        private int GetPriorityValue(byte[] messageReceived, out int priorityValue)
        {
            // Parse SYSLOG priority value. ex) "<" + 0-191 + ">"

            priorityValue = 0;
            IEnumerator bufferEnum = messageReceived.GetEnumerator();
            bufferEnum.MoveNext();
            if ((byte)bufferEnum.Current != '<')
            {
                // Invalid leading character.
                throw new InvalidDataException("Invalid priority due to missing leading char \"<\"");
            }

            var bufferPos = 1;
            var validBytesCount = 0;
            for (; bufferPos < 5; bufferPos++)
            {
                bufferEnum.MoveNext();

                if (!SyslogCoreUtil.IsAsciiDigit((byte)bufferEnum.Current))
                {
                    // From here should be '>'.
                    break;
                }

                priorityValue = priorityValue * 10;
                priorityValue += SyslogCoreUtil.ConvertAsciiToInt((byte)bufferEnum.Current);
                validBytesCount++;
            }

            // Priority MUST be written in 1-3 DIGITS according to RFC5424 and RFC3164.
            if (validBytesCount == 0)
            {
                // No valid digits are written in Frame buffer
                throw new InvalidDataException("Frame has invalid priority value. [value:no number]");
            }

            if ((byte)bufferEnum.Current != '>')
            {
                // Priority must be ended with '>', but Frame have no such.
                throw new InvalidDataException(
                    $"Frame has invalid priority value. [value:{priorityValue}]");
            }
            return bufferPos + 1; // To skip incl. '>', +1.
        }

        public byte[] GetRawData()
        {
            return _rawMessage;
        }

        public string GetHostName()
        {
            return RemoteEndPoint.Address.ToString();
        }
    }
}
