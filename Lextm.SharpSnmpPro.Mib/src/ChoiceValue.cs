namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Define Choice value.
    /// </summary>
    public class ChoiceValue : ISmiValue
    {
        /// <summary>
        /// Contructs a <see cref="ChoiceValue"/> class.
        /// </summary>
        public ChoiceValue()
        {
        }

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Is there a colon?
        /// </summary>
        public bool ContainsColon { get; set; }

        /// <summary>
        /// The value.
        /// </summary>
        public ISmiValue Value { get; set; }
    }
}
