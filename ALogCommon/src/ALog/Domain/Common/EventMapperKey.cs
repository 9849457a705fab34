/*
 * Identifies an event by provider name and event id. Provider names are matched through EqualsCI,
 * and the hash is built from the lowercased name and cached on first use.
 */
using System;

namespace ALog.Domain.Common
{
    public class EventMapperKey : IEquatable<EventMapperKey>
    {
        public int EventId { get; }
        public string ProviderName { get; }

        private int? _hashCode;

        public EventMapperKey(string providerName, int eventId)
        {
            EventId = eventId;
            // A null provider becomes empty, so Equals and GetHashCode can call string methods on
            // it.
            ProviderName = providerName ?? string.Empty;
        }

        /// <summary>
        /// Equals.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(EventMapperKey other)
        {
            // A null other yields a null id, which never equals an int, so this returns false
            // before other.ProviderName is touched.
            if (EventId != other?.EventId)
            {
                return false;
            }

            return ProviderName.EqualsCI(other.ProviderName);
        }

        // ReSharper disable once NonReadonlyFieldInGetHashCode
        public override int GetHashCode()
        {
            // Cached because both inputs are get-only and cannot change after construction.
            if (_hashCode == null)
            {
                _hashCode = EventId ^ ProviderName.ToLowerInvariant().GetHashCode();
            }

            return _hashCode.Value;
        }
    }
}
