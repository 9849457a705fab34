/*
 * Writes each message's Text as one UTF-8 line to a file opened for append, used by the
 * MessageOnly file type. Flush pushes buffered data to disk and refreshes Length, which
 * SimpleAppender reads to decide on size rotation, so Length lags until the next Flush. Close is
 * idempotent and removes a file that received no message, so rotations without traffic leave no
 * empty logs. After Close, Write and Flush do nothing.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    public class SyslogMessageAppenderFile : IAppenderFile, IDisposable
    {
        public string FileName { get; }
        public bool IsEmpty { get; private set; }
        public long Length { get; private set; } = 0;

        public SyslogMessageAppenderFile(string fileName, string outDir, IInternalLog logger = null)
        {
            this.logger = logger ?? new NullLog();
            DirectoryUtil.CreateIfNotExists(outDir);

            outputPath = Path.Combine(outDir, fileName);
            FileName = fileName;

            OpenInternal(outputPath, defaultBufferSize, out streamWriter);

            IsEmpty = true;
            isClosed = false;
        }

        private static void OpenInternal(string targetFile, int defaultBufferSize, out StreamWriter streamWriter)
        {
            try
            {
                streamWriter = null;
                // FileShare.Read lets other processes read the log while it is open, but not write
                // to it.
                FileStream stream = new FileStream(targetFile, FileMode.Append, FileAccess.Write, FileShare.Read);
                streamWriter = new StreamWriter(stream, Encoding.UTF8, defaultBufferSize) { AutoFlush = true };
            }
            catch (Exception fileOpenException)
            {
                // The path is attached to the exception's data before rethrowing, so the caller's
                // log can show which file failed.
                fileOpenException.AddData("TargetFileName", targetFile);
                throw;
            }
        }

        public void Write(ISyslogMessage message)
        {
            if (isClosed)
            {
                return;
            }
            streamWriter?.WriteLine(message.Text);
            // Only set after a write, so a file that never received a message can be deleted in
            // Close.
            IsEmpty = false;
        }

        public void Flush()
        {
            FlushInternal();
        }

        private void FlushInternal()
        {
            if (isClosed)
            {
                return;
            }
            if (streamWriter != null)
            {
                streamWriter.Flush();
                // Length is the underlying stream's full length, including any UTF-8 preamble and
                // any content already there when the file was opened.
                Length = streamWriter.BaseStream.Length;
            }
        }

        public void Close()
        {
            if (isClosed)
            {
                return;
            }
            try
            {
                // Each step is isolated so a failed flush or close still lets the rest run and the
                // file still be marked closed.
                try { FlushInternal(); } catch { }
                try { streamWriter?.Close(); } catch { }
                try { streamWriter?.Dispose(); } catch { }

                // The threshold is the UTF-8 preamble length (3 bytes), so a file holding at most
                // a byte order mark counts as empty.
                if (IsEmpty && Length <= Encoding.UTF8.GetPreamble().Length) { LoggedIO.DeleteFile(outputPath, logger); }
            }
            finally
            {
                streamWriter = null;
                // Set in finally, so even a failed close leaves the object closed and further
                // writes become no-ops.
                isClosed = true;
            }
        }
        public void Dispose()
        {
            try
            {
                Close();
            }
            catch { }
        }

        private readonly IInternalLog logger;
        private readonly int defaultBufferSize = 4096;
        private readonly string outputPath;
        StreamWriter streamWriter;
        private volatile bool isClosed = false;
    }
}
