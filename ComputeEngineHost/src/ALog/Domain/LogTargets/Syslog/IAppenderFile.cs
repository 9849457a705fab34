/*
 * Output file formats an appender can write, plus the contract for one open output file: its name,
 * emptiness, length, writes, flushing and closing.
 */
using ALog.Domain.LogTargets.Syslog.Core;

namespace ALog.Domain.LogTargets.Syslog
{
    public enum AppenderFileType
    {
        // Should be 0
        Csv,
        MessageOnly,
        SQLiteDB,
    }

    public interface IAppenderFile
    {
        // Should be public for controller
        string FileName { get; }

        bool IsEmpty { get; }

        long Length { get; }

        void Write(ISyslogMessage message);

        void Flush();

        void Close();
    }
}
