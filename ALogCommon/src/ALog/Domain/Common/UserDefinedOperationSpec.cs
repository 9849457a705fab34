/*
 * Describes a user-defined event match by log name, provider and event id. It also carries
 * UserName and Operation templates that are filled from arguments when used. Equality and hashing
 * combine the log name with the lazily cached EventMapperKey.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class UserDefinedOperationSpec : IEquatable<UserDefinedOperationSpec>
    {
        [DataMember]
        public string LogName { get; set; }
        [DataMember]
        public string ProviderName { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Operation { get; set; }
        [DataMember]
        public int EventId { get; set; }

        /// <summary>
        /// Excluded from every serializer, so a deserialized instance builds the key again on first
        /// access.
        /// </summary>
        [NonSerialized]
        [IgnoreDataMember]
        [XmlIgnore]
        internal EventMapperKey _eventMapperKey;

        [IgnoreDataMember]
        [XmlIgnore]
        public EventMapperKey EventMapperKey
        {
            get
            {
                // Built once from the current ProviderName and EventId and then cached. Changing
                // those properties afterwards does not update the key, equality or hash.
                if (_eventMapperKey == null)
                {
                    _eventMapperKey = new EventMapperKey(ProviderName, EventId);
                }
                return _eventMapperKey;
            }
        }

        public UserDefinedOperationSpec()
        {
            LogName = string.Empty;
            ProviderName = string.Empty;
            UserName = string.Empty;
            Operation = string.Empty;
            EventId = 0;
        }


        public string GetUserName(params object[] args)
        {
            return GetStringFromFormat(UserName, args);
        }
        public string GetOperation(params object[] args)
        {
            return GetStringFromFormat(Operation, args);
        }

        /// <summary>
        /// Any formatting failure returns the template unchanged. With Operation "{0} deleted" and
        /// argument "x" the result is "x deleted", while "{1}" with one argument throws
        /// FormatException and yields "{1}".
        /// </summary>
        private string GetStringFromFormat(string source, params object[] args)
        {
            try
            {
                return string.Format(source, args);
            }
            catch (Exception)
            {
                return source;
            }
        }


        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(UserDefinedOperationSpec other)
        {
            // Compares the log name through EqualsCI and the cached key through
            // EventMapperKey.Equals. When other is null and the key comparison is reached, it
            // returns false.
            return LogName.EqualsCI(other?.LogName) && EventMapperKey.Equals(other?.EventMapperKey);
        }

        // ReSharper disable once NonReadonlyFieldInGetHashCode
        public override int GetHashCode()
        {
            // Hashes LogName with CurrentCultureIgnoreCase and combines it by XOR with the key's
            // cached hash, so keys that differ only in log-name case hash alike.
            return StringComparer.CurrentCultureIgnoreCase.GetHashCode(LogName) ^ EventMapperKey.GetHashCode();
        }
    }
}
