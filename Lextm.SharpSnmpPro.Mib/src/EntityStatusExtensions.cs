using System;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Extensions for <see cref="EntityStatus"/>.
    /// </summary>
    public static class EntityStatusExtensions
    {
        /// <summary>
        /// Converts the value of this instance to its equivalent string representation.
        /// This is invariant.
        /// </summary>
        /// <param name="status">The status to convert.</param>
        /// <returns>A string representation of value.</returns>
        public static string ToStatusString(this EntityStatus status)
        {
            return status.ToString().ToLowerInvariant();
        }
    }
}
