/*
 * Appends syslog messages to one CSV file as rows of four quoted fields: received time, severity,
 * facility and text. The constructor creates the directory and opens the file in append mode, with
 * a StreamWriter wrapped by a CsvWriter that uses a fixed column map. Write adds one row per
 * message and clears IsEmpty. Flush pushes buffered data to disk and refreshes Length from the
 * file stream. Close is idempotent: it releases both writers, deletes the file if nothing was
 * written through this instance and it holds no more than the UTF-8 preamble, and after that
 * Write and Flush do nothing.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Utilities.Syslog;
using CsvHelper;
using CsvHelper.Configuration;
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents a file to write syslog message into csv style.
    /// </summary>
    public class CsvAppenderFile : IDisposable, IAppenderFile
    {
        private readonly IInternalLog logger;
        private readonly string outputPath;
        private StreamWriter stashStreamWriter;
        private CsvWriter csvStream;
        /// <summary>
        /// The flag is volatile so that a Close on one thread is seen by Write and Flush on another
        /// without a lock.
        /// </summary>
        private volatile bool isClosed;

        /// <summary>
        /// Triggers to convert string record to object.
        /// </summary>
        protected class MessageMapper : ClassMap<ISyslogMessage>
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="MessageMapper"/> class.
            /// </summary>
            public MessageMapper()
            {
                // Index pins the column order to 0–3, so every row reads Received, Severity,
                // Facility, Text. Received is turned into text with the AccessLog time format
                // instead of the default date rendering.
                this.Map(m => m.Received, true).Index(0, -1).ConvertUsing(x => x.Received.ToString(Definitions.AccessLog.TimeFormat));
                this.Map(m => m.Severity, true).Index(1, -1);
                this.Map(m => m.Facility, true).Index(2, -1);
                this.Map(m => m.Text, true).Index(3, -1);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsvAppenderFile"/> class.
        /// </summary>
        /// <param name="fileName">The File name</param>
        /// <param name="outDir">The output directory</param>
        /// <param name="logger"><see cref="IInternalLog"/>Logger</param>
        public CsvAppenderFile(string fileName, string outDir, IInternalLog logger = null)
        {
            // A null logger is replaced so that the deletion in Close always has a logger to pass.
            this.logger = logger ?? new NullLog();

            DirectoryUtil.CreateIfNotExists(outDir);

            this.outputPath = Path.Combine(outDir, fileName);
            this.FileName = fileName;
            // defaultBufferSize is a field initializer, so it already holds 4096 when the
            // constructor body runs, even though it is declared further down.
            OpenInternal(this.outputPath, this.defaultBufferSize, out this.csvStream, out this.stashStreamWriter);

            // The file starts out marked empty, even when append mode opened an existing file;
            // only a successful Write clears the flag.
            this.IsEmpty = true;
            this.isClosed = false;
        }

        /// <summary>
        /// File name.
        /// </summary>
        public string FileName { get; }

        /// <summary>
        /// Gets whether this <see cref="CsvAppenderFile"/> object instance contains any data
        /// </summary>
        public bool IsEmpty { get; private set; }

        /// <summary>
        /// Gets the file length in bytes
        /// </summary>
        public long Length { get; private set; }

        private readonly int defaultBufferSize = 4096; // 4KB

        /// <summary>
        /// Open current file.
        /// </summary>
        /// <param name="targetFile">Target file</param>
        /// <param name="defaultBufferSize">Default buffer size</param>
        /// <param name="csvWriter">Output: CSV writer</param>
        /// <param name="streamWriter">Output: stream writer</param>
        private static void OpenInternal(string targetFile, int defaultBufferSize, out CsvWriter csvWriter, out StreamWriter streamWriter)
        {
            try
            {
                csvWriter = null;
                streamWriter = null;

                // FileMode.Append creates the file if it is missing and otherwise positions at its
                // end. FileShare.Read lets other processes read the file while it is being
                // written.
                var fileStream = new FileStream(targetFile, FileMode.Append, FileAccess.Write, FileShare.Read);
                // AutoFlush pushes every write from the StreamWriter into the FileStream. The
                // UTF-8 preamble is written only when the stream starts at position 0, which means
                // for a new or empty file.
                streamWriter = new StreamWriter(fileStream, Encoding.UTF8, defaultBufferSize) { AutoFlush = true };
                // No header row is written, and ShouldQuote always returns true, so every field is
                // wrapped in double quotes whether or not it contains a comma.
                var configuration = new Configuration
                {
                    HasHeaderRecord = false,
                    Quote = '"',
                    ShouldQuote = (s, c) => true,
                };
                csvWriter = new CsvWriter(streamWriter, configuration);
                // Registering the map makes WriteRecord use the four indexed columns instead of
                // every public property of the message.
                csvWriter.Configuration.RegisterClassMap<MessageMapper>();
            }
            catch (Exception e)
            {
                e.AddData("TargetFileName", targetFile);
                throw;
            }
        }

        /// <summary>
        /// Write a syslog message.
        /// </summary>
        /// <param name="message">Message to write</param>
        public void Write(ISyslogMessage message)
        {
            try
            {
                // Writes after Close are dropped silently rather than throwing, because Close
                // nulls both writers.
                if (this.isClosed)
                {
                    return;
                }

                if (this.csvStream == null)
                {
                    return;
                }

                // WriteRecord emits the fields; NextRecord ends the row with a line break, and
                // without it the next message would continue the same row.
                this.csvStream.WriteRecord(message);
                this.csvStream.NextRecord();

                // The flag is cleared only after the row was written, so a message that throws
                // leaves an otherwise untouched file still eligible for deletion on Close.
                this.IsEmpty = false;
            }
            catch (Exception e)
            {
                // The remote endpoint is not a CSV column, but it is included in the exception
                // data so the failing sender can be identified.
                e.AddData("Message", this.ToStringMessage(message));
                throw;
            }
        }

        /// <summary>
        /// Converts object to string.
        /// </summary>
        /// <param name="message">Message to be converted to string</param>
        /// <returns>String representaion</returns>
        private string ToStringMessage(ISyslogMessage message)
        {
            var sb = new StringBuilder();
            // message.RemoteEndPoint is dereferenced directly, so a message without an endpoint
            // makes this helper throw inside the catch block.
            sb.Append($"[Address:{message.RemoteEndPoint.Address} {message.RemoteEndPoint.Port}]");
            sb.Append($"[Facility:{message.Facility}]");
            sb.Append($"[Severity:{message.Severity}]");
            sb.Append("[Message:" + message.Text + "]");

            return sb.ToString();
        }

        /// <summary>
        /// Flush the underlying stream.
        /// </summary>
        public void Flush()
        {
            this.FlushInternal();
        }

        /// <summary>
        /// Flush the underlying stream.
        /// </summary>
        private void FlushInternal()
        {
            // After Close, Flush does nothing and Length keeps the last value it was given.
            if (this.isClosed)
            {
                return;
            }

            if (this.csvStream != null)
            {
                this.csvStream.Flush();
                // Length is read from the underlying file stream and is refreshed only here, so it
                // stays 0 until the first Flush. Because the file was opened in append mode, it
                // also counts bytes that were already in the file.
                this.Length = this.stashStreamWriter.BaseStream.Length;
            }
        }

        /// <summary>
        /// Closes the appenderFile
        /// </summary>
        public void Close()
        {
            if (this.isClosed)
            {
                return;
            }

            try
            {
                // Every step sits in its own try, so a failure in one still lets the rest run and
                // the empty-file check happen.
                try { this.FlushInternal(); }
                catch { }
                try { this.stashStreamWriter?.Close(); }
                catch { }
                try { this.stashStreamWriter?.Dispose(); }
                catch { }
                try { this.csvStream.Dispose(); }
                catch { }

                // A file that received no row through this instance and holds no more than the
                // UTF-8 preamble is removed, so an idle writer does not leave a file behind.
                if (this.IsEmpty && this.Length <= Encoding.UTF8.GetPreamble().Length)
                {
                    LoggedIO.DeleteFile(this.outputPath, this.logger);
                }
            }
            finally
            {
                // The finally block runs even if the deletion throws, so the instance is always
                // marked closed and a second Close returns early.
                this.stashStreamWriter = null;
                this.csvStream = null;
                this.isClosed = true;
            }
        }

        /// <summary>
        /// !@implements IDisposable.Dispose
        /// </summary>
        public void Dispose()
        {
            // Dispose swallows whatever Close throws, so disposing a writer whose file deletion
            // failed does not throw.
            try {
                this.Close(); }
            catch { }
        }
    }
}
