/*
 * Wraps a syslog facility code as an int, with the named codes 0 to 23 in the nested enum.
 * ToString prints the enum member name when the value lies between MinValue and MaxValue, and the
 * bare number otherwise. It gets the name from a FlyweightConverter built on the enum's own
 * ToString. ToInt returns the raw code, which the RFC 3164 frame multiplies by 8 to build the
 * priority.
 */
namespace ALog.Domain.Common.Utilities.Syslog
{
    using System;

    internal static class FacilityValueEnumExtensions
    {
        /// <summary>
        /// Source function handed to the converter below: it returns the member name, so local3
        /// maps to "local3".
        /// </summary>
        static private string SearchExternalKeys(Facility.FacilityValue di) { return di.ToString(); }

        public static string ToName(this Facility.FacilityValue key)
        {
            return KeyEnumToNamesMap.Convert(key);
        }

        static readonly FlyweightConverter<Facility.FacilityValue, string> KeyEnumToNamesMap = new FlyweightConverter<Facility.FacilityValue, string>(SearchExternalKeys);
    }

    public class Facility
    {
        readonly int value;

        /// <summary>
        /// These are instance fields rather than constants, fixed at 23 and 0 by the enum order.
        /// </summary>
        public readonly int MaxValue = (int)FacilityValue.local7;

        public readonly int MinValue = (int)FacilityValue.Kernel;

        public Facility(int input)
        {
            // There is no range check here, so any int is stored: 30 prints as "30" and ToInt
            // still returns 30.
            this.value = input;
        }

        public Facility(FacilityValue input)
        {
            this.value = (int)input;
        }

        public override string ToString()
        {
            if (MinValue <= this.value && this.value <= MaxValue)
            {
                return FacilityValueEnumExtensions.ToName((FacilityValue)this.value);
            }
            else
            {
                return this.value.ToString();
            }
        }

        public int ToInt() { return this.value; }

        public enum FacilityValue
        {
            /// <summary>
            /// Members after Kernel take consecutive values, so their order is the numeric code on
            /// the wire. For example, local0 is 16 and local7 is 23, and inserting a member would
            /// shift every later code.
            /// </summary>
            Kernel = 0,          /* kernel messages */
            User,                /* random user-level messages */
            Mail,                /* mail system */
            System,              /* system daemons */
            SecurityAuthorization,              /* security/authorization messages (1) */
            Syslog,              /* messages generated internally by syslogd */
            LinePrinter,              /* line printer subsystem */
            NetworkNews,              /* network news subsystem */
            Uucp,              /* UUCP subsystem */
            Clock,              /* clock daemon (2) */
            SecurityAuthorization2,              /* security/authorization messages (1) */
            Ftp,              /* FTP daemon */
            Ntp,              /* NTP subsystem */
            LogAudit,              /* log audit (1) */
            LogAlert,              /* log alert (1) */
            Clock2,              /* clock daemon (2) */
            local0,              /* local use 0  (local0) */
            local1,              /* local use 1  (local1) */
            local2,              /* local use 2  (local2) */
            local3,              /* local use 3  (local3) */
            local4,              /* local use 4  (local4) */
            local5,              /* local use 5  (local5) */
            local6,              /* local use 6  (local6) */
            local7,              /* local use 7  (local7) */
        }
    }

}
