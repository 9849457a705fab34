/*
 * Builds an event log permission and parses classic Win32 event log records out of a raw byte
 * buffer. The two extension classes turn keyword and level enum values into their
 * DisplayNameAttribute text. EventLogBuffer walks consecutive EVENTLOGRECORD entries in a buffer
 * filled by ReadEventLog and holds one current record. The constructor parses the first entry,
 * each Next call skips ahead by the current record's Length, and IsEnd compares that running
 * offset with the number of bytes actually read.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security;
using System.Text;
using ALog.Domain.Common.Utilities;

// ReSharper disable InconsistentNaming
// ReSharper disable IdentifierTypo

namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// イベントログのパーミッションホルダー
    /// （動的パーミッションを使用するとCSVを取れない問題への暫定対応）
    /// </summary>
    public sealed class EventLogPermissionHolder
    {

        /// <summary>
        /// Returns a new permission on each call, with one entry granting Administer on the machine
        /// name ".", the local computer.
        /// </summary>
        public static EventLogPermission GetEventLogPermission()
        {
            var perms = new EventLogPermission();
            var eventLogPermissionEntry = new EventLogPermissionEntry(EventLogPermissionAccess.Administer, ".");
            perms.PermissionEntries.Add(eventLogPermissionEntry);
            return perms;
        }
    }


    public static class EventLogKeyowrdTypeExtentions
    {
        public static string GetName(this EventLogAPI.EventLogKeywordType key)
        {
            return KeyEnumToNameMap.Convert(key);
        }

        public static bool HasValue(this EventLogAPI.EventLogKeywordType value, ulong target)
        {
            // True when every bit set in value is also set in target, so a value of zero is true
            // for any target; for value 0x4 and target 0x6, 0x6 & 0x4 gives 0x4, which equals
            // value.
            return ((ulong)value & target) == (ulong)value;
        }
        private static readonly FlyweightConverter<EventLogAPI.EventLogKeywordType, string> KeyEnumToNameMap =
            new FlyweightConverter<EventLogAPI.EventLogKeywordType, string>(SearchExternalKey);

        /// <summary>
        /// Gives the member's DisplayNameAttribute name, or an empty string when it has none; the
        /// converter field above uses it to produce each name.
        /// </summary>
        static string SearchExternalKey(EventLogAPI.EventLogKeywordType di)
        {
            var attr = di.GetAttribute<DisplayNameAttribute>();
            return attr == null ? string.Empty : attr.Name;
        }
    }

    public static class EventLogLevelTypeExtentions
    {
        public static string GetName(this EventLogAPI.EventLogLevelType key)
        {
            return KeyEnumToNameMap.Convert(key);
        }
        private static readonly FlyweightConverter<EventLogAPI.EventLogLevelType, string> KeyEnumToNameMap =
            new FlyweightConverter<EventLogAPI.EventLogLevelType, string>(SearchExternalKey);

        static string SearchExternalKey(EventLogAPI.EventLogLevelType di)
        {
            var attr = di.GetAttribute<DisplayNameAttribute>();
            return attr == null ? string.Empty : attr.Name;
        }
    }


    public class EventLogBuffer
    {
        private byte[] buffer;
        // Bufferのサイズ
        private readonly int size;
        // Bufferの読み取りサイズ
        private int currentReadSize;

        // イベントログのレコード
        private EventLogAPI.EventLogRecord record;

        /// <summary>
        /// readSize is the byte count the read reported, not the array length, so bytes past it are
        /// never parsed. Length starts at zero so the Next call below adds nothing and parses the
        /// record at offset 0.
        /// </summary>
        public EventLogBuffer(byte[] buffer, int readSize)
        {
            this.buffer = buffer;
            // 引数のデータをセットする
            size = readSize;
            currentReadSize = 0;

            record.Length = 0;
            record.IsEnd = false;

            // 次のデータを読み出す
            this.Next();
        }

        /// <summary>
        /// 現在のレコードを返す
        /// </summary>
        /// <returns></returns>
        public EventLogAPI.EventLogRecord Get()
        {
            if (IsEnd())
            {
                record.IsEnd = true;
                return record;
            }

            return record;
        }

        /// <summary>
        /// 次のレコードを読み出し、それを返す
        /// </summary>
        /// <returns></returns>
        public EventLogAPI.EventLogRecord Next()
        {
            //次のイベントへ進む前に読み込んだサイズを足している
            currentReadSize += record.Length;
            if (IsEnd())
            {
                record.IsEnd = true;
                return record;
            }

            // The offsets follow the Win32 EVENTLOGRECORD layout, with the record's fixed part
            // ending at 56, where the source name text begins.
            record.Length = BitConverter.ToInt32(buffer, currentReadSize);
            record.RecordNumber = BitConverter.ToInt32(buffer, currentReadSize + 8);
            record.TimeGenerated = BitConverter.ToInt32(buffer, currentReadSize + 12);
            record.TimeWritten = BitConverter.ToInt32(buffer, currentReadSize + 16);
            record.EventID = BitConverter.ToInt32(buffer, currentReadSize + 20);
            record.EventType = (EventLogAPI.EvtLogType)BitConverter.ToInt16(buffer, currentReadSize + 24);
            record.NumStrings = BitConverter.ToInt16(buffer, currentReadSize + 26);
            record.StringOffset = BitConverter.ToInt32(buffer, currentReadSize + 36);
            record.DataLength = BitConverter.ToInt32(buffer, currentReadSize + 48);
            record.DataOffset = BitConverter.ToInt32(buffer, currentReadSize + 52);
            record.SourceName = ReadStringFromMemory(buffer, currentReadSize + 56);
            // The computer name starts right after the source name and its 2-byte terminator; for
            // a 3-character source name that is 56 + 6 + 2 = 64 bytes into the record.
            record.ComputerName = ReadStringFromMemory(buffer, currentReadSize + 56 + (record.SourceName.Length * 2) + 2);
            // StringOffset is relative to the record's start, so it is added to currentReadSize.
            record.DetailedItems = new EventLogAPI.EventLogDetailedItems(ref buffer, currentReadSize + record.StringOffset, record.NumStrings);

            return record;
        }

        /// <summary>
        /// ユニコード文字のヌル文字まで読む
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="startPos"></param>
        /// <returns></returns>
        private string ReadStringFromMemory(byte[] buffer, int startPos)
        {
            var sb = new StringBuilder();

            // Decodes UTF-16 two bytes at a time and stops at the first zero char, which is left
            // out; a zero right at startPos gives an empty string.
            char nowChar = BitConverter.ToChar(buffer, startPos);
            startPos += 2; // charが2バイト分読み込んだこととする
            while (nowChar != 0)
            {
                sb.Append(nowChar);

                nowChar = BitConverter.ToChar(buffer, startPos);
                startPos += 2; // charが2バイト分読み込んだこととする
            }
            return sb.ToString();
        }

        public bool IsEnd()
        {
            // Uses >= so an offset that lands exactly on the read size counts as the end.
            return currentReadSize >= size;
        }

        public static readonly EventLogAPI.EventLogRecord NullEventLogRecord =
            new EventLogAPI.EventLogRecord
            {
                Length = 0,
                TimeGenerated = 0
            };
    }
}
