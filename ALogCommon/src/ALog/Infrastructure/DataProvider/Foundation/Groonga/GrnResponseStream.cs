/*
 * Wraps a read-only stream, passes every Read through unchanged and copies the first capacity
 * bytes into a memory buffer. ToArray returns a copy of those bytes. Disposing the wrapper also
 * disposes the wrapped stream.
 */
using System;
using System.IO;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaの応答ストリームを読み進めながら、先頭の指定バイト数を控えておくストリーム。
    /// 逆シリアライズに失敗したときに応答本文をログへ残すために使う。
    /// </summary>
    public class GrnResponseStream : Stream
    {
        private readonly Stream _inner;
        /// <summary>
        /// The writes in Read are capped so that this buffer never grows beyond _capacity bytes.
        /// </summary>
        private readonly MemoryStream _head;
        private readonly int _capacity;

        public GrnResponseStream(Stream inner, int capacity)
        {
            _inner = inner;
            _capacity = capacity;
            _head = new MemoryStream(capacity);
        }

        /// <summary>これまでに読んだ先頭部分（最大 capacity バイト）を返す。</summary>
        public byte[] ToArray() => _head.ToArray();

        public override int Read(byte[] buffer, int offset, int count)
        {
            int read = _inner.Read(buffer, offset, count);
            // Keeps only what still fits; e.g. with capacity 1024, 1000 bytes already kept and 100
            // bytes read, 24 bytes are kept. A read of 0 at end of stream keeps nothing.
            int keep = Math.Min(read, _capacity - (int)_head.Length);
            if (keep > 0)
            {
                _head.Write(buffer, offset, keep);
            }
            return read;
        }

        /// <summary>
        /// Only Read is supported; Length, Position, Seek, SetLength and Write throw
        /// NotSupportedException.
        /// </summary>
        public override bool CanRead => true;
        public override bool CanSeek => false;
        public override bool CanWrite => false;
        public override long Length => throw new NotSupportedException();
        public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        /// <summary>
        /// Flush does nothing because the stream is never written to.
        /// </summary>
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
        public override void SetLength(long value) => throw new NotSupportedException();
        public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The wrapper owns the inner stream, so callers must not use it after disposing
                // this one.
                _inner.Dispose();
                _head.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
