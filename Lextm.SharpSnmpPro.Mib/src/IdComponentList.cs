using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// List of object identifier components.
    /// </summary>
    public class IdComponentList : ISmiValue
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public IdComponentList()
        {
            IdComponents = new List<IdComponent>();
        }

        /// <summary>
        /// Defined value.
        /// </summary>
        public DefinedValue DefinedValue { get; set; }

        /// <summary>
        /// Components.
        /// </summary>
        public IList<IdComponent> IdComponents { get; private set; }

        /// <summary>
        /// Adds a component.
        /// </summary>
        /// <param name="component">The component.</param>
        public void Add(IdComponent component)
        {
            IdComponents.Add(component);
        }
    }
}
