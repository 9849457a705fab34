namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A value created from a name.
    /// </summary>
    internal class NamedValue : ISmiValue
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">The name.</param>
        public NamedValue(string name)
        {
        }
    }
}
