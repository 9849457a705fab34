/*
 * Defines the export contract: an exporter writes an event log range to a file and returns a
 * result code. Through an out parameter it hands back the exported file's name, its start and end
 * cursors and its line count. The exported file can then be renamed.
 */
using NLog;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public enum ExportFileResultEnum
    {
        Undefined = 0,
        /// <summary>
        /// Fail is the only negative value, and Undefined is zero, which is the default of an unset
        /// result.
        /// </summary>
        Fail = -1,
        Success = 1,
        SuccessWithoutExportedFile = 2,
        SuccessButExportedFileWasEmpty = 3,
        ChannelWasErased = 4,
    };

    public interface IEventLogExporter
    {
        ExportFileResultEnum Export(ExporterParam param, out IExportedEventLog exportedEventLog);
        string GetExtension();
    }

    public interface IExportedEventLog
    {
        string FileName { get; }
        EventLogCursol Start { get; }
        EventLogCursol End { get; }
        ulong LineCount { get;}
        void Rename(string fileName);
        string ToPositionString();
    }
}
