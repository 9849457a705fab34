/*
 * Reads syslog frames prefixed with their length in ASCII decimal and a space, as in "11
 * <13>message". ReadFrame parses the digit count byte by byte from the shared SyslogFrameStream.
 * It then reads exactly that many bytes, so the stream stays aligned on the next frame, and wraps
 * them in a SyslogMessageEx.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class OctetCountFrameReader : ISyslogFrameReader
    {
        private readonly SyslogFrameStream stream;
        private readonly IPEndPoint remotePoint;
        private readonly int maxFrameSize;

        public OctetCountFrameReader(SyslogFrameStream stream, IPEndPoint remotePoint, int maxFrameSize)
        {
            this.stream = stream;
            this.remotePoint = remotePoint;
            this.maxFrameSize = maxFrameSize;
        }

        public async Task<ISyslogMessage> ReadFrame()
        {
            var octetFrameCount = 0;
            // A disconnect anywhere in the length prefix returns null without a message.
            var (readStatus, readByte) = await stream.ReadByte();
            if (readStatus == SyslogFrameStream.ReadStatus.Disconnected)
            {
                return null;
            }

            while (IsValidOctetCountChar(readByte, out int num))
            {
                // Guards against int overflow before multiplying. With a count of 214748364, a
                // next digit of 8 gives (2147483647 - 8) / 10 = 214748363, so it throws; a 7
                // yields exactly int.MaxValue.
                if (octetFrameCount > (int.MaxValue - num) / 10)
                {
                    throw new InvalidDataException($"OctetCounting is expected. But packet Frame was invalid.");
                }
                octetFrameCount *= 10;
                octetFrameCount += num;
                (readStatus, readByte) = await stream.ReadByte();
                if (readStatus == SyslogFrameStream.ReadStatus.Disconnected)
                {
                    return null;
                }
            }

            // Any byte other than a space after the digits throws InvalidDataException, and so
            // does a first byte that is neither a digit nor a space.
            if (readByte != ' ')
            {
                throw new InvalidDataException($"OctetCounting is expected. But packet Frame was invalid.");
            }

            if (IsEnd(readByte))
            {
                return null;
            }

            byte[] messageFrame;
            using (var frameBuffer = new MemoryStream())
            {
                // Every counted byte is consumed, even beyond maxFrameSize, but only the first
                // maxFrameSize are kept; a disconnect mid-body returns the partial frame.
                for (var readFrameCount = 0; readFrameCount < octetFrameCount; ++readFrameCount)
                {
                    (readStatus, readByte) = await stream.ReadByte();
                    if (readStatus == SyslogFrameStream.ReadStatus.Disconnected)
                    {
                        break;
                    }
                    if (readFrameCount < maxFrameSize)
                    {
                        frameBuffer.WriteByte(readByte);
                    }
                }
                messageFrame = frameBuffer.ToArray();
            }

            return new SyslogMessageEx(TimeUtil.Now(), remotePoint, messageFrame);
        }

        private bool IsValidOctetCountChar(int ch, out int num)
        {
            num = 0;
            if (SyslogCoreUtil.IsAsciiDigit(ch))
            {
                num = SyslogCoreUtil.ConvertAsciiToInt(ch);
                return true;
            }
            return false;
        }

        private bool IsEnd(int ch)
        {
            return ch == -1;
        }
    }
}
