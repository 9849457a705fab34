namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Base class for numeric values of any type.
    /// </summary>
    public class NumberLiteralValue : ISmiValue
    {
        #region Constructor

        /// <summary>
        /// Initiates a new instance of the <see cref="NumberLiteralValue"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public NumberLiteralValue(long value)
        {
            Value = value;
            UnsignedValue = null;
        }

        /// <summary>
        /// Initiates a new instance of the <see cref="NumberLiteralValue"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        [System.CLSCompliant(false)]
        public NumberLiteralValue(ulong value)
        {
            if (value <= long.MaxValue)
            {
                Value = (long)value;
                UnsignedValue = null;
            }
            else
            {
                Value = null;
                UnsignedValue = value;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The value.
        /// </summary>
        public long? Value { get; set; }

        /// <summary>
        /// The unsigned value.
        /// </summary>
        [System.CLSCompliant(false)]
        public ulong? UnsignedValue { get; set; }
        #endregion

        /// <summary>
        /// Returns the string representation of the current value.
        /// </summary>
        /// <returns>The value as string.</returns>
        public override string ToString()
        {
            return Value.HasValue ? Value.ToString() : UnsignedValue.ToString();
        }
    }
}
