/*
 * Collects JSON fragments as a queue of byte chunks and later writes them out in the order they
 * were added. Appended bytes are copied, and AppendLine adds a CRLF chunk after the data. MoveTo
 * and Splice drain the queue, so a buffer is empty after either consumes it, while ToString only
 * reads.
 */
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{

    public class GrnJsonBuffer
    {
        private readonly Queue<byte[]> jsonDataQueue;
        private readonly byte[] newline = new byte[] { 0x0D, 0x0A };

        public GrnJsonBuffer()
        {
            jsonDataQueue = new Queue<byte[]>();
        }
        public void Append(byte[] jsonBytes)
        {
            // Cloning keeps later changes to the caller's array out of the buffered data.
            jsonDataQueue.Enqueue((byte[])jsonBytes.Clone());
        }
        public void AppendLine(byte[] jsonBytes)
        {
            Append(jsonBytes);
            jsonDataQueue.Enqueue(newline);
        }

        /// <summary>
        /// Returns the total number of bytes written, and the queue is emptied as the chunks are
        /// written.
        /// </summary>
        public long MoveTo(Stream stream)
        {
            long bytesJsonDataWroteToStream = 0;
            foreach (var jsonDataBytes in DequeueAll())
            {
                bytesJsonDataWroteToStream += jsonDataBytes.Length;
                stream.Write(jsonDataBytes, 0, jsonDataBytes.Length);
            }
            return bytesJsonDataWroteToStream;
        }
        public void Splice(GrnJsonBuffer grnJsonBuffer)
        {
            // Chunks move across without being copied, and the source buffer ends up empty.
            foreach (var jsonDataBytes in grnJsonBuffer.DequeueAll())
            {
                jsonDataQueue.Enqueue(jsonDataBytes);
            }
        }
        public override string ToString()
        {
            var sb = new StringBuilder();
            var utf8 = new UTF8Encoding(false);
            foreach (var jsonDataBytes in jsonDataQueue)
            {
                // Each chunk is decoded as UTF-8 on its own, and the queue is left unchanged.
                sb.Append(utf8.GetString(jsonDataBytes));
            }
            return sb.ToString();
        }

        private IEnumerable<byte[]> DequeueAll()
        {
            while (jsonDataQueue.Count > 0)
            {
                yield return jsonDataQueue.Dequeue();
            }
        }
    }
}
