using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Categories.
    /// </summary>
    public class Categories
    {
        /// <summary>
        /// All categories.
        /// </summary>
        public bool AllCategories { get; set; }

        /// <summary>
        /// Category ids.
        /// </summary>
        public IList<NamedBit> CategoryIds { get; set; }
    }
}
