/*
 * Splits a byte stream into syslog frames that end with a newline or NUL byte. Each ReadFrame call
 * pulls bytes from the shared SyslogFrameStream until it meets a delimiter or a disconnect. It
 * keeps at most maxFrameSize of those bytes and wraps them in a SyslogMessageEx stamped with the
 * receive time and sender.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Net;
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class NonTransparentFrameReader : ISyslogFrameReader
    {
        private readonly SyslogFrameStream stream;
        private readonly IPEndPoint remotePoint;
        private readonly int maxFrameSize;

        public NonTransparentFrameReader(SyslogFrameStream stream, IPEndPoint remotePoint, int maxFrameSize)
        {
            this.stream = stream;
            this.remotePoint = remotePoint;
            this.maxFrameSize = maxFrameSize;
        }

        public async Task<ISyslogMessage> ReadFrame()
        {
            var bufferPos = 0;
            // Bytes past maxFrameSize are still consumed up to the delimiter but dropped, so the
            // next call starts at the next frame.
            var buffer = new byte[maxFrameSize];
            byte readByte;
            SyslogFrameStream.ReadStatus readStatus;
            while (true)
            {
                (readStatus, readByte) = await stream.ReadByte();
                if (readStatus == SyslogFrameStream.ReadStatus.Disconnected)
                {
                    break;
                }

                if (IsPacketDelimiter(readByte))
                {
                    break;
                }
                if (bufferPos < maxFrameSize)
                {
                    buffer[bufferPos++] = readByte;
                }
            }

            // An empty line, or a disconnect with nothing buffered, yields null instead of a
            // message.
            if (bufferPos == 0)
            {
                return null;
            }
            // Some devices sends \r\n as message terminator.
            if (bufferPos > 0 && buffer[bufferPos - 1] == '\r')
            {
                bufferPos--;
            }

            var messageReceived = new byte[bufferPos];
            Array.Copy(buffer, 0, messageReceived, 0, messageReceived.Length);

            // The SyslogMessageEx constructor parses the leading priority, so a frame without a
            // valid '<' digits '>' prefix throws InvalidDataException here.
            return new SyslogMessageEx(TimeUtil.Now(), remotePoint, messageReceived);
        }

        private bool IsPacketDelimiter(byte readByte)
        {
            return readByte == '\n' || readByte == '\0';
        }
    }
}
