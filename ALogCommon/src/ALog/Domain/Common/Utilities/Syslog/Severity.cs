/*
 * Wraps a syslog severity code from 0 to 7, named by the nested enum. The int constructor rejects
 * values outside that range with InvalidDataException. ToString throws the same exception for an
 * out-of-range value instead of printing a number. Names come from a FlyweightConverter built on
 * the enum's ToString, and ToInt supplies the low three bits of the frame priority.
 */
namespace ALog.Domain.Common.Utilities.Syslog
{
    using System;
    using System.IO;

    public static class SeverityValueEnumExtensions
    {
        static private string SearchExternalKeys(Severity.SeverityValue di) { return di.ToString(); }

        public static string ToName(this Severity.SeverityValue key)
        {
            return KeyEnumToNamesMap.Convert(key);
        }

        static readonly FlyweightConverter<Severity.SeverityValue, string> KeyEnumToNamesMap = new FlyweightConverter<Severity.SeverityValue, string>(SearchExternalKeys);
    }

    public class Severity
    {
        readonly int value;

        public readonly int MaxValue = (int)SeverityValue.Debug;

        public readonly int MinValue = (int)SeverityValue.Emergency;

        public Severity(int input)
        {
            if (this.MinValue > input || input > this.MaxValue)
            {
                throw new InvalidDataException(string.Format("Invalid Severity Value. [value:{0}]", input));
            }

            this.value = input;
        }

        /// <summary>
        /// There is no range check here, so a cast such as (SeverityValue)9 is stored and only
        /// fails once ToString is called.
        /// </summary>
        public Severity(SeverityValue input)
        {
            this.value = (int)input;
        }

        public override string ToString()
        {
            if (MinValue <= this.value && this.value <= MaxValue)
            {
                return SeverityValueEnumExtensions.ToName((SeverityValue)this.value);
            }
            throw new InvalidDataException(string.Format("Invalid Severity. {0}", this.value));
        }

        public int ToInt() { return this.value; }

        public enum SeverityValue
        {
            /// <summary>
            /// Values run consecutively from 0, so Debug is 7, which becomes MaxValue.
            /// </summary>
            Emergency = 0, // system is unusable
            Alert,         // action must be taken immediately
            Critical,         // critical conditions
            Error,         // error conditions
            Warning,         // warning conditions
            Notice,         // normal but significant condition
            Informational, // informational messages
            Debug          // debug-level messages
        }
    }

}
