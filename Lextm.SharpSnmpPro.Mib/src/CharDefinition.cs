namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// CharDefinition.
    /// </summary>
    public class CharDefinition
    {
        /// <summary>
        /// The name.
        /// </summary>
        public ISmiValue Name { get; set; }

        /// <summary>
        /// Creates a <see cref="CharDefinition"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public CharDefinition(string name)
        {
        }

        /// <summary>
        /// Creates a <see cref="CharDefinition"/> class.
        /// </summary>
        /// <param name="name">Name.</param>
        public CharDefinition(ISmiValue name)
        {
            Name = name;
        }
    }
}
