using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// List of identifiers.
    /// </summary>
    public class IdListValue : ISmiValue
    {
        private readonly IList<string> _ids = new List<string>();

        /// <summary>
        /// Adds an identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        public void Add(string id)
        {
            _ids.Add(id);
        }
    }
}
