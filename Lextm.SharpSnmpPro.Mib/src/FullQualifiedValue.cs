using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Full qualified value.
    /// </summary>
    public class FullQualifiedValue : ISmiValue
    {
        private readonly IList<string> _values = new List<string>();

        /// <summary>
        /// Adds a part.
        /// </summary>
        /// <param name="part">The part.</param>
        public void Add(string part)
        {
            _values.Add(part);
        }

        /// <summary>
        /// The parts.
        /// </summary>
        public IList<string> Values => _values;
    }
}
