/*
 * Helpers shared by event log exporters. They turn a start cursor, a last-exported cursor and an
 * end cursor into a record-ID range, then hand that range with the setting's provider values to
 * EventLogQueryGenerator, which yields either a query string or a query object. Both query
 * builders go through the same range choice, so they always agree. Derived classes also get a
 * logger and checks for cursor validity and remote channel access.
 */
using System;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using ALog.Domain.LogTargets.Common.Auditor;
using Evt = ALog.Domain.Common.Win32.EventLogAPI;

namespace ALog.Domain.LogTargets.Common.Collector
{
    public class EventLogExporterBase
    {
        protected IInternalLog logger { get; private set; }

        public EventLogExporterBase()
        {
            logger = InternalLog.GetLogger();
        }

        /// <summary>
        /// With a valid last position, export resumes one past it and runs to the end, and the type
        /// is WrapRound when start's ID exceeds end's. For example, last 100, start 50, end 200
        /// gives InTheMiddle 101..200, and last 950, start 900, end 20 gives WrapRound 951..20.
        /// Without a valid last position the whole start..end span is taken as All.
        /// </summary>
        private static EventRecordIDRange MakeRecordIDRange(EventLogCursol startPosition, EventLogCursol lastPosition, EventLogCursol endPosition)
        {
            if (lastPosition.IsValid())
            {
                if (IsWarpAround(startPosition, endPosition))
                {
                    return new EventRecordIDRange(EventRecordIDRangeType.WrapRound, lastPosition.EventRecordID + 1, endPosition.EventRecordID);
                }
                else
                {
                    return new EventRecordIDRange(EventRecordIDRangeType.InTheMiddle, lastPosition.EventRecordID + 1, endPosition.EventRecordID);
                }
            }
            else
            {
                return new EventRecordIDRange(EventRecordIDRangeType.All, startPosition.EventRecordID, endPosition.EventRecordID);
            }
        }

        /// <summary>
        /// Eventlogに対して発行するクエリオブジェクトを作る(Win32 APIへ渡す前のクエリオブジェクトがほしい時)
        /// </summary>
        /// <param name="setting">掃き出し対象のプロバイダの設定</param>
        /// <param name="startPosition">掃き出し開始位置</param>
        /// <param name="lastPosition">末尾まで掃き出していた場合の最終掃き出し位置</param>
        /// <param name="endPosition">掃き出し終端位置</param>
        protected static EventQueryObject MakeQueryObject(EventLogCollectSetting setting, EventLogCursol startPosition, EventLogCursol lastPosition, EventLogCursol endPosition)
        {
            var targetLogProviderValues = setting.LogProviderValues;
            EventRecordIDRange recordIDRange = MakeRecordIDRange(startPosition, lastPosition, endPosition);
            EventLogQueryGenerator gen = new EventLogQueryGenerator(targetLogProviderValues, recordIDRange);
            return gen.QueryObject;
        }

        /// <summary>
        /// Eventlogに対して発行する抽出クエリを作る
        /// </summary>
        /// <param name="setting">掃き出し対象のプロバイダの設定</param>
        /// <param name="startPosition">掃き出し開始位置</param>
        /// <param name="lastPosition">末尾まで掃き出していた場合の最終掃き出し位置</param>
        /// <param name="endPosition">掃き出し終端位置</param>
        protected static string MakeQuery(EventLogCollectSetting setting, EventLogCursol startPosition, EventLogCursol lastPosition, EventLogCursol endPosition)
        {
            var targetLogProviderValues = setting.LogProviderValues;
            EventRecordIDRange recordIDRange = MakeRecordIDRange(startPosition, lastPosition, endPosition);
            EventLogQueryGenerator gen = new EventLogQueryGenerator(targetLogProviderValues, recordIDRange);
            return gen.Query;
        }

        /// <summary>
        /// Both cursors must be valid, and a start ID larger than the end ID is read as the record
        /// numbering having wrapped.
        /// </summary>
        private static Boolean IsWarpAround(EventLogCursol startPosition, EventLogCursol endPosition)
        {
            return (startPosition.IsValid() && endPosition.IsValid() && startPosition.EventRecordID > endPosition.EventRecordID);
        }

        /// <summary>
        /// Checks only the two times, not whether the IDs are in order.
        /// </summary>
        protected static bool IsValidLog(EventLogCursol start, EventLogCursol end)
        {
            return start.IsValid() && end.IsValid();
        }

        /// <summary>
        /// True only for a non-null remote session that exports by channel path. File-path exports
        /// take the local route even with a remote session.
        /// </summary>
        protected bool IsRemoteChannel(EventLogSession session, Evt.EventExportLogFlags flags)
        {
            return (session != null && session.IsRemote && flags == Evt.EventExportLogFlags.EvtExportLogChannelPath);
        }
    }
}
