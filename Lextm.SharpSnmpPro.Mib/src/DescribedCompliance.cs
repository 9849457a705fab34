namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Compliance that only carries a description.
    /// </summary>
    internal sealed class DescribedCompliance : Compliance
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        public DescribedCompliance(ISmiValue value, string description)
        {
            Description = description;
        }
    }
}
