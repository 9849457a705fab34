namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Compliance.
    /// </summary>
    public class Compliance
    {
        /// <summary>
        /// Syntax.
        /// </summary>
        public ISmiType Syntax { get; set; }

        /// <summary>
        /// Write syntax.
        /// </summary>
        public ISmiType WriteSyntax { get; set; }

        /// <summary>
        /// Minimum access.
        /// </summary>
        public Access MinAccess { get; set; }

        /// <summary>
        /// PIB minimum access.
        /// </summary>
        public PibAccess PibMinAccess { get; set; }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description { get; protected internal set; }
    }
}
