using System;
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Range expression.
    /// </summary>
    public class ElementSetRange
    {
        /// <summary>
        /// The left element.
        /// </summary>
        public ConstraintElement LeftElement { get; set; }

        /// <summary>
        /// Whether to contain Ellipsis.
        /// </summary>
        public bool ContainsEllipsis { get; set; }

        /// <summary>
        /// The right element.
        /// </summary>
        public ConstraintElement RightElement { get; set; }

        /// <summary>
        /// Verifies whether input data is allowed.
        /// </summary>
        /// <param name="data">The input data.</param>
        /// <returns>True if success, false otherwise.</returns>
        public bool Verify(ISnmpData data)
        {
            bool allowed = true;
            if (LeftElement != null)
            {
                allowed = LeftElement.Verify(data);
            }

            if (!allowed)
            {
                return false;
            }

            if (RightElement != null)
            {
                allowed = RightElement.Verify(data);
            }

            return allowed;
        }
    }
}
