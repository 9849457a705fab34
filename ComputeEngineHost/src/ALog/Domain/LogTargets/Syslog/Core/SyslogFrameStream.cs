/*
 * Wraps a raw stream so frame readers can consume it one byte at a time. Each underlying read
 * fills internalBuffer with up to maxLength bytes, which are moved into a queue. ReadByte and
 * PeekByte serve from the queue and go back to the stream only when it is empty. A zero-length
 * read, a null stream, or an IOException wrapping a SocketException with the checked error code is
 * reported as Disconnected instead of thrown. Dispose also disposes the wrapped stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    public class SyslogFrameStream : IDisposable
    {
        private readonly Stream originalStream;

        private readonly Queue<byte> queue;
        private readonly byte[] internalBuffer;
        private readonly CancellationToken cancellationToken;
        private readonly int maxLength;

        public enum ReadStatus
        {
            Undefined,

            DataAvailable,

            Disconnected,
        }

        public SyslogFrameStream(Stream originalStream, CancellationToken cancellationToken, int maxLength)
        {
            queue = new Queue<byte>(maxLength);
            this.originalStream = originalStream; ;
            internalBuffer = new byte[maxLength];
            this.cancellationToken = cancellationToken;
            this.maxLength = maxLength;
        }

        private async Task<ReadStatus> ReadInternal()
        {
            if (queue.Count == 0)
            {
                if (originalStream == null)
                {
                    return ReadStatus.Disconnected;
                }

                try
                {

                    // The cancellation token can end this wait with OperationCanceledException,
                    // which is not caught here and propagates to the frame reader.
                    var readLength = await originalStream.ReadAsync(internalBuffer, 0, maxLength, cancellationToken);
                    if (readLength == 0)
                    {
                        // NW Disconnected.
                        return ReadStatus.Disconnected;
                    }
                    for (var i = 0; i < readLength; i++)
                    {
                        queue.Enqueue(internalBuffer[i]);
                    }
                }
                catch (IOException ex) when (IsForcelyDisconnected(ex))
                {
                    return ReadStatus.Disconnected;
                }
            }
            return ReadStatus.DataAvailable;
        }

        private bool IsForcelyDisconnected(Exception ex)
        {
            if ((ex.InnerException as SocketException)?.ErrorCode == 10054)
            {
                return true;
            }
            return false;
        }

        public async Task<(ReadStatus, byte)> ReadByte()
        {
            var nwStatus = ReadStatus.DataAvailable;
            if (queue.Count == 0)
            {
                nwStatus = await ReadInternal();
            }

            if (nwStatus == ReadStatus.Disconnected)
            {
                return (nwStatus, (byte)0);
            }

            return (nwStatus, queue.Dequeue());
        }

        public async Task<(ReadStatus, byte)> PeekByte()
        {
            // ReadInternal reads from the stream only when the queue is empty, so peeking never
            // discards or skips buffered bytes.
            var readState = await ReadInternal();
            if (readState == ReadStatus.Disconnected)
            {
                return (readState, (byte)0);
            }
            return (readState, queue.Peek());
        }

        public void Dispose()
        {
            originalStream?.Dispose();
        }
    }
}
