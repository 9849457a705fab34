using System.Linq;
using System.Collections.Generic;
using Lextm.SharpSnmpPro.Mib.Properties;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// MODULE clause from <see cref="AgentCapabilitiesMacro"/>.
    /// </summary>
    public class AgentCapabilitiesModule
    {
        /// <summary>
        /// Groups and/or objects not supported.
        /// </summary>
        public ISmiValue Value { get; set; }

        /// <summary>
        /// Groups and/or objects not supported.
        /// </summary>
        public IList<Variantion> Variations { get; set; }

        /// <summary>
        /// Creates a AgentCapabilitiesModule.
        /// </summary>
        /// <param name="name">The MODULE class, i.e. module name</param>
        public AgentCapabilitiesModule(string name)
        {
            Includes = new List<ISmiValue>();
            Variations = new List<Variantion>();
        }

        /// <summary>
        /// Groups that are included.
        /// </summary>
        public IList<ISmiValue> Includes { get; private set; }
    }
}
