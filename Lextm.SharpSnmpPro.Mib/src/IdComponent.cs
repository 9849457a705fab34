namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Object identifier component.
    /// </summary>
    public class IdComponent
    {
        /// <summary>
        /// Number.
        /// </summary>
        public long Number { get; set; }

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }
    }
}
