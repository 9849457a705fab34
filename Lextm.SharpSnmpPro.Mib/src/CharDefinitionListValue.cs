using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A list of CharDefinitions.
    /// </summary>
    public class CharDefinitionListValue : ISmiValue
    {
        private readonly IList<CharDefinition> _definitions = new List<CharDefinition>();

        /// <summary>
        /// Adds a definition into the list.
        /// </summary>
        /// <param name="definition">The definition.</param>
        public void Add(CharDefinition definition)
        {
            _definitions.Add(definition);
        }
    }
}
