/*
 * Pairs a bit name with its bit position in a BITS enumeration. The name can be set only through a
 * constructor, while Number and the reserved-bit flag Minus stay writable. Neither constructor
 * touches Minus, so it starts false.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Represents a named bit in BITS enumeration.
    /// </summary>
    public class NamedBit : ISmiValue
    {
        private string name;
        private bool minus;
        private ulong number;

        /// <summary>
        /// Name of the bit.
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }

            private set
            {
                name = value;
            }
        }

        /// <summary>
        /// Whether this is a reserved bit.
        /// </summary>
        public bool Minus
        {
            get
            {
                return minus;
            }

            set
            {
                minus = value;
            }
        }

        /// <summary>
        /// The value.
        /// </summary>
        [System.CLSCompliant(false)]
        public ulong Number
        {
            get { return number; }
            set { number = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="bit">Value.</param>
        [System.CLSCompliant(false)]
        public NamedBit(string name, ulong bit)
        {
            Name = name;
            // The one-argument constructor forwards here with 0, so a bit built from a name alone
            // sits at position 0 until Number is set.
            Number = bit;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Name.</param>
        public NamedBit(string name) : this(name, 0)
        {
        }
    }
}
