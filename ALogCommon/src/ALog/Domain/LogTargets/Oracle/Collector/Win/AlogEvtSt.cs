/*
 * Builds an event-log file name from a cursor: the creation time as yyyyMMdd-HHmmssfff,
 * EventRecordID as eight upper-case hex digits (255 becomes 000000FF), and the escaped server and
 * channel names, with [Evt] attached to the channel before .evtx.
 */
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Common.Collector;
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Win
{
    public static class AlogEvtSt
    {
        public static string GenerateOutfileName(string targetServerName, string channelName, EventLogCursol cursol)
        {
            // <DateTime>-<RecordId>-<ServerName>-<ChannelName>.evtx
            return string.Format(
                "{0}-{1:X8}-{2}-{3}{4}.evtx",
                cursol.CreateTime.ToString("yyyyMMdd-HHmmssfff"),
                cursol.EventRecordID,
                PathUtil.EscapeFileName(targetServerName),
                PathUtil.EscapeFileName(channelName),
                "[Evt]"
                );
        }
    }
}
