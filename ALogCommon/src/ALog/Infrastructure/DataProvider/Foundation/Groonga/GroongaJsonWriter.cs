/*
 * Builds a comma-separated run of JSON values in a GrnJsonBuffer. A value can arrive as ready-made
 * bytes, as an object serialized with SecondEpochConverter, or by splicing in another writer.
 * Count tracks the values so that a separator goes only between them. DetachBuffer hands over the
 * result and leaves the writer empty.
 */
using Newtonsoft.Json;
using System.Text;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public class GroongaJsonWriter
    {
        private long _count;
        /// <summary>
        /// UTF-8 without a byte order mark, so no BOM bytes land inside the JSON.
        /// </summary>
        protected readonly Encoding utf8Encoding = new UTF8Encoding(false);
        private GrnJsonBuffer grnJsonBuffer = new GrnJsonBuffer();
        private readonly byte[] JSONCONTINUEVALUE = new byte[] { (byte)',' };

        public GroongaJsonWriter()
        {
        }

        public long Count { get => _count; }

        public GrnJsonBuffer DetachBuffer()
        {
            var emitting = this.grnJsonBuffer;
            this.grnJsonBuffer = new GrnJsonBuffer();
            // The count is reset together with the buffer, so the next value is written without a
            // leading separator.
            this._count = 0;
            return emitting;
        }

        public void AddJsonBytes(byte[] jsonBytes)
        {
            // The first value gets no separator. Adding a, b and c yields a, separator, b,
            // separator, c.
            if (this.Count != 0)
            {
                this.grnJsonBuffer.AppendLine(JSONCONTINUEVALUE);
            }

            grnJsonBuffer.Append(jsonBytes);

            this._count++;
        }

        public virtual void Add(object value)
        {
            if (this.Count != 0)
            {
                this.grnJsonBuffer.AppendLine(JSONCONTINUEVALUE);
            }

            grnJsonBuffer.Append(
                utf8Encoding.GetBytes(
                    JsonConvert.SerializeObject(value, new SecondEpochConverter())
                )
            );

            this._count++;
        }

        public void Splice(GroongaJsonWriter source)
        {
            // Requiring both writers to be non-empty avoids a stray separator when either side
            // holds nothing.
            if (this.Count != 0 && source.Count != 0)
            {
                this.grnJsonBuffer.AppendLine(JSONCONTINUEVALUE);
            }

            // Source's count must be read first, because DetachBuffer resets it to zero. Source is
            // left empty afterwards.
            this._count += source.Count;
            this.grnJsonBuffer.Splice(source.DetachBuffer());
        }
    }
}
