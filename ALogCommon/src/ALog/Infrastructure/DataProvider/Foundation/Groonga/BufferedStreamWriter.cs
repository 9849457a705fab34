/*
 * Collects written bytes in a fixed array and passes them to the inner stream when the buffer is
 * full, on Flush, or on disposal. Write calls Flush whenever the buffer is full before copying
 * more. Flush empties the buffer and flushes the inner stream. Dispose flushes once more and marks
 * the stream closed, leaving the inner stream open.
 */
using System;
using System.IO;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// 書き込み専用のバッファ付きストリーム。バッファが一杯になったとき、Flush、Dispose のときに下位ストリームへ書き出す。
    /// 下位ストリームは閉じない（所有者が閉じる）。
    /// </summary>
    public class BufferedStreamWriter : Stream
    {
        private readonly Stream _inner;
        private readonly byte[] _buffer;
        private int _count;
        /// <summary>
        /// Total bytes accepted by Write, whether or not they have reached the inner stream; it
        /// backs both Length and Position.
        /// </summary>
        private long _position;
        private bool _disposed;

        public BufferedStreamWriter(Stream inner, int bufferSize)
        {
            _inner = inner;
            _buffer = new byte[bufferSize];
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                // With a 4-byte buffer, a 10-byte write copies 4, flushes 4, copies 4, flushes 4,
                // then copies 2, which stay buffered until the next Flush.
                if (_count == _buffer.Length)
                {
                    Flush();
                }
                int n = Math.Min(count, _buffer.Length - _count);
                Buffer.BlockCopy(buffer, offset, _buffer, _count, n);
                _count += n;
                offset += n;
                count -= n;
                _position += n;
            }
        }

        public override void Flush()
        {
            if (_count > 0)
            {
                _inner.Write(_buffer, 0, _count);
                _count = 0;
            }
            _inner.Flush();
        }

        public override bool CanRead => false;
        public override bool CanSeek => false;
        public override bool CanWrite => !_disposed;
        public override long Length => _position;
        public override long Position { get => _position; set => throw new NotSupportedException(); }
        public override int Read(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing && !_disposed)
            {
                // Set before flushing so that a second Dispose writes nothing more, and so that
                // CanWrite turns false.
                _disposed = true;
                Flush();
            }
            base.Dispose(disposing);
        }
    }
}
