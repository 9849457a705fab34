/*
 * Builds one syslog packet in RFC 3164 layout: an ASCII header of priority, timestamp and optional
 * host name, followed by the UTF-8 message. The message is cut to a character limit when one is
 * set. The constructor fills defaults of Notice severity, User facility and the current time,
 * which callers may overwrite through the properties before calling GetBytes.
 */
namespace ALog.Domain.Common.Utilities.Syslog
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    public class Rfc3164MessageFrame : IMessageFrame
    {
        public const int NoTruncate = -1;

        public DateTime Date { get; set; }

        public Severity Severity { get; set; }

        public Facility Facility { get; set; }

        public string HostName { get; set; }

        public string Message { get; set; }

        public int MaxMessageCharLength { get; set; }

        /// <summary>
        /// Any limit of zero or less, NoTruncate included, turns truncation off.
        /// </summary>
        private bool NeedTruncate => MaxMessageCharLength > 0;

        public Rfc3164MessageFrame(int maxMessageCharLength = NoTruncate)
        {
            Date = TimeUtil.Now();
            Severity = new Severity(ALog.Domain.Common.Utilities.Syslog.Severity.SeverityValue.Notice);
            Facility = new Facility(ALog.Domain.Common.Utilities.Syslog.Facility.FacilityValue.User);
            MaxMessageCharLength = maxMessageCharLength;
        }

        public byte[] GetBytes()
        {
            // Priority is facility times 8 plus severity: User (1) with Notice (5) gives 13,
            // written as "<13>".
            int priority = Facility.ToInt() * 8 + Severity.ToInt();
            var prioritySection = string.Format("<{0}>", priority);
            var datetimeMessage = ToRFC3164Date(Date);

            var headerBytes = string.IsNullOrEmpty(HostName)
                                ? Encoding.ASCII.GetBytes(prioritySection + datetimeMessage + " ")
                                : Encoding.ASCII.GetBytes(prioritySection + datetimeMessage + " " + HostName + " ");
            return headerBytes.Concat(Encoding.UTF8.GetBytes(TruncateMessage(Message))).ToArray();
        }

        private string TruncateMessage(string message)
        {
            string msg;
            if (NeedTruncate == false)
            {
                msg = message ?? string.Empty;
            }
            else
            {
                // The limit counts UTF-16 characters, not bytes, so the encoded message can be
                // longer than the limit. With a limit of 5, "hello world" becomes "hello".
                msg = message?.Substring(0, Math.Min(MaxMessageCharLength, message.Length)) ?? string.Empty;
            }

            return msg;
        }

        private string ToRFC3164Date(DateTime source)
        {
            var builder = new StringBuilder();

            // The fixed en-US culture keeps the month abbreviation in English whatever the
            // machine's culture is.
            var month = source.ToString("MMM", new CultureInfo("en-US"));
            builder.Append(month);
            builder.Append(@" ");

            // Single-digit days are padded with a space, so 7 March at 09:05:01 renders as "Mar  7
            // 09:05:01".
            var day = source.Day <= 9 ? string.Format(" {0}", Date.Day) : string.Format("{0}", Date.Day);
            builder.Append(day);
            builder.Append(@" ");

            var time = source.ToString(@"HH:mm:ss", CultureInfo.InvariantCulture);
            builder.Append(time);
            return builder.ToString();
        }
    }

}
