/*
 * Binds two generations of Windows event log functions and adds thin managed layers that check
 * their results. The advapi32 part reads classic logs: a handle is seeked to a record number, then
 * read forward in 64 KB blocks that are split into EventLogRecord values. EventLogDetailedItems
 * cuts the insertion strings out of a record buffer. The wevtapi part opens sessions, logs and
 * queries, walks result sets with EventNext and renders each event to XML. The wrappers raise a
 * Win32Exception tagged with the native function name, while the public extern calls leave result
 * checking to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// イベントログ API (wevtapi の Evt* と advapi32 の旧 API) のラッパー
    /// </summary>
    public static class EventLogAPI
    {
        /// <summary>
        /// INFINITE is the EvtNext timeout meaning wait without limit, and ERROR_HANDLE_EOF is the
        /// read error that marks the end of a classic log. The other two are the XML render flag
        /// and the log property id for the record count.
        /// </summary>
        private const int INFINITE = -1;
        private const int ERROR_HANDLE_EOF = 38;
        private const int EvtRenderEventXml = 1;
        private const int EvtLogNumberOfLogRecords = 5;

        #region 旧 API (advapi32)

        /// <summary>
        /// ReadEventLog の dwReadFlags
        /// </summary>
        [Flags]
        public enum EventLogReadFlag : uint
        {
            /// <summary>
            /// SEEK_READ positions at the record offset passed to ReadEventLog, and SEQUENTIAL_READ
            /// continues from the last record read; either is combined with FORWARDS_READ to read
            /// in ascending order.
            /// </summary>
            EVENTLOG_SEQUENTIAL_READ = 0x1,
            EVENTLOG_SEEK_READ = 0x2,
            EVENTLOG_FORWARDS_READ = 0x4,
        }

        /// <summary>
        /// EVENTLOGRECORD の EventType
        /// </summary>
        public enum EvtLogType : ushort
        {
        }

        /// <summary>
        /// イベントのキーワード
        /// </summary>
        public enum EventLogKeywordType : ulong
        {
        }

        /// <summary>
        /// イベントのレベル
        /// </summary>
        public enum EventLogLevelType
        {
        }

        /// <summary>
        /// EVENTLOGRECORD から読み出した一件分のイベント
        /// </summary>
        public struct EventLogRecord
        {
            /// <summary>
            /// The fields up to DataOffset follow the fixed EVENTLOGRECORD header, with offsets
            /// counted from the start of the record; the remaining members carry values decoded
            /// from the variable part.
            /// </summary>
            public int Length;
            public int RecordNumber;
            public int TimeGenerated;
            public int TimeWritten;
            public int EventID;
            public EvtLogType EventType;
            public short NumStrings;
            public int StringOffset;
            public int DataLength;
            public int DataOffset;
            public string SourceName;
            public string ComputerName;
            public ulong Keyword;
            public EventLogDetailedItems DetailedItems;
            public bool IsEnd;
        }

        /// <summary>
        /// EVENTLOGRECORD の挿入文字列
        /// </summary>
        public class EventLogDetailedItems
        {
            /// <summary>
            /// Strings are kept in the order read, empty ones included, so each index matches the
            /// position of the insertion string.
            /// </summary>
            private readonly List<string> items = new List<string>();

            /// <summary>
            /// Reads count UTF-16 strings laid end to end from offset, each ended by a two-byte
            /// zero. The scan moves two bytes at a time. For bytes 41 00 42 00 00 00 at offset 0,
            /// it stops at 4, adds "AB" and resumes at 6.
            /// </summary>
            public EventLogDetailedItems(ref byte[] buffer, int offset, int count)
            {
                for (var i = 0; i < count; i++)
                {
                    var end = offset;
                    // The end + 1 bound keeps the pair check inside the array; when no terminator
                    // is left, the string runs to where the scan stops near the buffer's end.
                    while (end + 1 < buffer.Length && (buffer[end] != 0 || buffer[end + 1] != 0))
                    {
                        end += 2;
                    }
                    items.Add(Encoding.Unicode.GetString(buffer, offset, end - offset));
                    // Skips past the two-byte terminator so the next string starts right after it.
                    offset = end + 2;
                }
            }

            public string ToLongString()
            {
                // Joins the strings with "/", so an empty list gives an empty string and the items
                // "a" and "b" give "a/b".
                return string.Join("/", items);
            }
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "OpenBackupEventLogW")]
        public static extern EvtLogHandle OpenBackupEventLog(string lpUNCServerName, string lpFileName);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool CloseEventLog(IntPtr hEventLog);

        /// <summary>
        /// pnBytesRead is the valid length of lpBuffer, and pnMinNumberOfBytesNeeded reports the
        /// size required when lpBuffer is too small for the next record.
        /// </summary>
        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "ReadEventLogW")]
        public static extern bool ReadEventLog(EvtLogHandle hEventLog, EventLogReadFlag dwReadFlags, uint dwRecordOffset,
            [Out] byte[] lpBuffer, uint nNumberOfBytesToRead, out int pnBytesRead, out int pnMinNumberOfBytesNeeded);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool GetOldestEventLogRecord(EvtLogHandle hEventLog, out uint oldestRecord);

        /// <summary>
        /// 最も古いレコード番号
        /// </summary>
        public static uint GetOldestRecordNumber(EvtLogHandle handle)
        {
            // Turns a failed native call into a Win32Exception named after it; the number it
            // returns can serve as the start for EnumerateEvtEventLog.
            uint oldest;
            if (!GetOldestEventLogRecord(handle, out oldest))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("GetOldestEventLogRecord");
            }
            return oldest;
        }

        /// <summary>
        /// 指定レコード番号から末尾までのイベントを順に読む
        /// </summary>
        public static IEnumerable<EventLogRecord> EnumerateEvtEventLog(EvtLogHandle handle, uint startRecordNumber)
        {
            // A 64 KB buffer (0x10000 bytes) used for every read; the records are taken out of it
            // before the next read refills it.
            var buffer = new byte[0x10000];
            int readBytes;
            // The first read seeks to startRecordNumber, and each later read continues forward
            // from there; zero means success, with readBytes bytes valid.
            var error = EvtxReaderUtil.ReadLineBySeek(handle, startRecordNumber, ref buffer, out readBytes);
            // This is an iterator, so nothing is read until enumeration starts, and errors surface
            // from MoveNext rather than from this call.
            while (error == 0)
            {
                // Walks the records within the readBytes valid bytes of this block and yields each
                // one before the next read.
                for (var block = new EventLogBuffer(buffer, readBytes); !block.IsEnd(); block.Next())
                {
                    yield return block.Get();
                }
                error = EvtxReaderUtil.ReadBlockByForward(handle, ref buffer, out readBytes);
            }
            // Reaching the end of the log ends the enumeration quietly; any other non-zero code is
            // thrown under the ReadEventLog name.
            if (error != ERROR_HANDLE_EOF)
            {
                throw new Win32Exception(error).SetApiName("ReadEventLog");
            }
        }

        /// <summary>
        /// 旧 API (OpenEventLog/ReadEventLog) で読めるログかどうか
        /// </summary>
        public static bool IsCoreEventLog(string logName)
        {
            // Compares without regard to case against the three log names in Definitions, so a
            // lower-case spelling also matches; any other name, null included, gives false.
            return string.Equals(logName, Definitions.EventLog.SecurityLogName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(logName, Definitions.EventLog.SystemLogName, StringComparison.OrdinalIgnoreCase)
                || string.Equals(logName, Definitions.EventLog.ApplicationLogName, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region Evt* API (wevtapi)

        /// <summary>
        /// Only the RPC login class is defined; it tells EvtOpenSession to read the login argument
        /// as an EventRPCLogin.
        /// </summary>
        public enum EventLoginClass
        {
            EvtRpcLogin = 1,
        }

        public enum SessionAuthType
        {
            Default = 0,
        }

        /// <summary>
        /// EVT_RPC_LOGIN
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct EventRPCLogin
        {
            /// <summary>
            /// Sequential Unicode layout matching EVT_RPC_LOGIN; each string is marshalled as a
            /// native wide-string pointer for the session call.
            /// </summary>
            public string server;
            public string user;
            public string domain;
            public string password;
            public SessionAuthType flags;
        }

        /// <summary>
        /// EvtOpenLog のフラグ (値は PathType と同じ)
        /// </summary>
        public enum EvtOpenLogFlags
        {
        }

        /// <summary>
        /// Uses the same values 1 and 2 as the query and export path flags, so a path kind can be
        /// cast between these enums.
        /// </summary>
        public enum PathType
        {
            ChannelPath = 1,
            FilePath = 2,
        }

        /// <summary>
        /// EvtQuery のフラグ
        /// </summary>
        public enum EventQueryFlags
        {
            QueryChannelPath = 0x1,
            QueryFilePath = 0x2,
        }

        /// <summary>
        /// EvtExportLog のフラグ (パス種別の値は EvtQuery と同じ)
        /// </summary>
        public enum EventExportLogFlags
        {
            EvtExportLogChannelPath = 0x1,
            EvtExportLogFilePath = 0x2,
        }

        /// <summary>
        /// Seek origins for EventSeek; the position argument is an offset from the chosen origin,
        /// for example 0 with RelativeToFirst for the first event.
        /// </summary>
        public enum EvtSeekFlags
        {
            EvtSeekRelativeToFirst = 1,
            EvtSeekRelativeToLast = 2,
            EvtSeekRelativeToCurrent = 3,
        }

        /// <summary>
        /// チャンネルの保存方法
        /// </summary>
        public enum EventLogMode
        {
            EVT_LOG_OVERWRITE_EVENTS_AS_NECESSARY = 0,
            EVT_LOG_AUTO_BACKUP = 1,
        }

        /// <summary>
        /// A 16-byte EVT_VARIANT: the value union sits at offset 0 and Count and Type follow it.
        /// Only the 64-bit view is needed here, for the record count.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        private struct EvtVariant
        {
            [FieldOffset(0)] public ulong UInt64Val;
            [FieldOffset(8)] public uint Count;
            [FieldOffset(12)] public uint Type;
        }

        [DllImport("wevtapi.dll", SetLastError = true)]
        public static extern bool EvtClose(IntPtr handle);

        /// <summary>
        /// Opens a remote session from the login record; the session handle then goes as the first
        /// argument to the open, query and export calls.
        /// </summary>
        [DllImport("wevtapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern EvtxLogHandle EvtOpenSession(EventLoginClass loginClass, ref EventRPCLogin login, int timeout, int flags);

        [DllImport("wevtapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern EvtxLogHandle EvtOpenLog(EvtxLogHandle session, string path, EvtOpenLogFlags flags);

        [DllImport("wevtapi.dll", SetLastError = true)]
        private static extern bool EvtGetLogInfo(EvtxLogHandle log, int propertyId, int propertyValueBufferSize,
            ref EvtVariant propertyValueBuffer, out int propertyValueBufferUsed);

        [DllImport("wevtapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern EvtxLogHandle EvtQuery(EvtxLogHandle session, string path, string query, int flags);

        [DllImport("wevtapi.dll", SetLastError = true, EntryPoint = "EvtSeek")]
        public static extern bool EventSeek(EvtxLogHandle resultSet, long position, EvtxLogHandle bookmark, int timeout, EvtSeekFlags flags);

        [DllImport("wevtapi.dll", SetLastError = true)]
        private static extern bool EvtNext(EvtxLogHandle resultSet, int eventsSize, [In, Out] IntPtr[] events, int timeout, int flags, ref int returned);

        [DllImport("wevtapi.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool EvtRender(IntPtr context, EvtxLogHandle fragment, int flags, int bufferSize,
            [Out] StringBuilder buffer, out int bufferUsed, out int propertyCount);

        [DllImport("wevtapi.dll", CharSet = CharSet.Unicode, SetLastError = true, EntryPoint = "EvtExportLog")]
        public static extern bool EventExportLog(EvtxLogHandle session, string path, string query, string targetFilePath, EventExportLogFlags flags);

        /// <summary>
        /// ログのレコード数
        /// </summary>
        public static ulong EventGetRecordsNum(EvtxLogHandle log)
        {
            // Passes the variant's own size as the buffer size. A UInt64 property fits in the
            // 16-byte struct, so no extra call to learn the size is needed.
            var value = new EvtVariant();
            int used;
            if (!EvtGetLogInfo(log, EvtLogNumberOfLogRecords, Marshal.SizeOf(value), ref value, out used))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error()).SetApiName("EvtGetLogInfo");
            }
            return value.UInt64Val;
        }

        /// <summary>
        /// Both overloads cast their flag to int for the same native EvtQuery; this works because
        /// the channel and file path flags share the values 1 and 2.
        /// </summary>
        public static EvtxLogHandle EventQuery(EvtxLogHandle session, string path, string query, EventQueryFlags flags)
        {
            return EvtQuery(session, path, query, (int)flags);
        }

        public static EvtxLogHandle EventQuery(EvtxLogHandle session, string path, string query, EventExportLogFlags flags)
        {
            return EvtQuery(session, path, query, (int)flags);
        }

        /// <summary>
        /// 次のイベントのハンドルを取り出す (flags は 0)
        /// </summary>
        public static bool EventNext(EvtxLogHandle resultSet, int eventsSize, IntPtr[] events, int flags, ref int returned)
        {
            // Because the timeout is INFINITE, this waits until events are available or the set is
            // exhausted; returned is set to the number of handles placed in events.
            return EvtNext(resultSet, eventsSize, events, INFINITE, flags, ref returned);
        }

        /// <summary>
        /// イベントを XML にして buffer に入れる
        /// </summary>
        public static void EventRenderToXml(EvtxLogHandle eventHandle, StringBuilder buffer)
        {
            int used, count;
            // Capacity counts characters while EvtRender takes bytes, hence the factor of two; the
            // null context renders the whole event.
            if (EvtRender(IntPtr.Zero, eventHandle, EvtRenderEventXml, buffer.Capacity * 2, buffer, out used, out count))
            {
                return;
            }
            var error = Marshal.GetLastWin32Error();
            // used now holds the required size in bytes. For 5000 bytes, the capacity becomes 5000
            // / 2 + 1 = 2501 characters, offered as 5002 bytes, and the render is tried once more.
            if (error == NativeDefine.ERROR_INSUFFICIENT_BUFFER)
            {
                buffer.Capacity = used / 2 + 1;
                if (EvtRender(IntPtr.Zero, eventHandle, EvtRenderEventXml, buffer.Capacity * 2, buffer, out used, out count))
                {
                    return;
                }
                error = Marshal.GetLastWin32Error();
            }
            // Reached after a first failure for any other reason, or when the retry also fails.
            throw new Win32Exception(error).SetApiName("EvtRender");
        }

        #endregion
    }
}
