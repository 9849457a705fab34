/*
 * Stateless singleton standing in for "no exported file": empty name, zero lines, null cursors and
 * the position string "0:0". Export methods assign it to their out parameter before anything else,
 * so callers never receive null.
 */
using System;

namespace ALog.Domain.LogTargets.Common.Collector
{
    internal sealed class NullExportedEventLog : IExportedEventLog
    {
        private static readonly IExportedEventLog _instance = new NullExportedEventLog();

        public static IExportedEventLog GetInstance() => _instance;

        private NullExportedEventLog()
        {
        }

        public string FileName => string.Empty;
        public ulong LineCount => 0;
        public EventLogCursol Start => EventLogCursol.NullCursol;
        public EventLogCursol End => EventLogCursol.NullCursol;

        public void Rename(string newFileName)
        {
            // Callers must check for this placeholder before renaming, because renaming always
            // throws here.
            throw new NotImplementedException("There is no Rename method in NullExportedEventLog");
        }

        public string ToPositionString() => "0:0";
    }
}
