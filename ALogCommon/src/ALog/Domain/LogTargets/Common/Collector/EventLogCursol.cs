/*
 * Marks a position in an event log as a creation time plus a record ID. A cursor is built from
 * values, copied from another cursor, or parsed from one event's XML. It counts as valid only when
 * its time is not DateTime.MaxValue, and the record ID plays no part in that test.
 */
using System;
using System.Xml;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// イベントログのポジション
    /// </summary>
    [Serializable]
    public class EventLogCursol : IEquatable<EventLogCursol>
    {
        public static DateTime InvalidDateTime = DateTime.MaxValue;
        /// <summary>
        /// Built by the private constructor with the MaxValue time and record ID 0, so IsValid is
        /// false for it.
        /// </summary>
        public static EventLogCursol NullCursol = new EventLogCursol();
        public static UInt64 InvalidRecordID = 0;

        public DateTime CreateTime { get; set; }
        public UInt64 EventRecordID { get; set; }

        private EventLogCursol()
        {
            CreateTime = InvalidDateTime;
            EventRecordID = InvalidRecordID;
        }

        public EventLogCursol(DateTime time, UInt64 id)
        {
            CreateTime = time;
            EventRecordID = id;
        }


        /// <summary>
        /// Expects one event's XML. The time comes from the first attribute of the first
        /// TimeCreated element, and the ID from the text of the first EventRecordID element. Bad
        /// XML, a missing element or an unparsable value throws.
        /// </summary>
        public EventLogCursol(string line)
        {
            if (String.IsNullOrEmpty(line))
            {
                throw new ArgumentException("Input string was null or empty.");
            }

            var node = new System.Xml.XmlDocument();
            //control文字を削除してからxmlにロードさせる。 http://msdn.microsoft.com/ja-jp/library/bb986780(v=vs.90).aspx 
            node.LoadXml(SanitaizeControlCodeInXmlString(line));

            CreateTime = DateTime.Parse(node.GetElementsByTagName("TimeCreated")[0].Attributes[0].InnerText);
            EventRecordID = ulong.Parse(node.GetElementsByTagName("EventRecordID")[0].InnerText);
        }

        private string SanitaizeControlCodeInXmlString(string line)
        {
            var ret = new System.Text.StringBuilder(8192);

            foreach (var eachChar in line)
            {
                if (IsInvalidXmlChar(eachChar)) { continue; }
                ret.Append(eachChar);
            }
            return ret.ToString();
        }

        /// <summary>
        /// Flags control characters 1–8, 11–12 and 14–31, which keeps tab, line feed and carriage
        /// return, plus 127–132 and 134–159, which keeps 133. Every other character passes through.
        /// </summary>
        private bool IsInvalidXmlChar(char ch)
        {
            return (1 <= ch && ch <= 8) || (11 <= ch && ch <= 12) || (14 <= ch && ch <= 31) || (127 <= ch && ch <= 132) || (134 <= ch && ch <= 159);
        }

        public EventLogCursol(EventLogCursol origin)
        {
            CreateTime = origin.CreateTime;
            EventRecordID = origin.EventRecordID;
        }

        public bool IsValid()
        {
            return (CreateTime != InvalidDateTime);
        }

        /// <summary>
        /// Compares the time and then the ID. A null argument returns false because the lifted
        /// comparison with null comes out unequal.
        /// </summary>
        public bool Equals(EventLogCursol other)
        {
            if (CreateTime != other?.CreateTime) { return false; }
            if (EventRecordID != other.EventRecordID) { return false; }
            return true;
        }
    }
}
