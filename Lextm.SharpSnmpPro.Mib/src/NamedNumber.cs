/*
 * Pairs a name with a value and itself implements ISmiValue. The two constructors admit only a
 * number literal or a defined value, but the public Value setter accepts any ISmiValue afterwards.
 */
using System.Diagnostics;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// NamedNumber.
    /// </summary>
    [DebuggerDisplay("{Name} ({Value})")]
    public class NamedNumber : ISmiValue
    {
        private string name;
        /// <summary>
        /// Holds either constructor argument through the common ISmiValue interface, so callers
        /// that need the concrete kind must test its type.
        /// </summary>
        private ISmiValue value;

        /// <summary>
        /// The name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The value.
        /// </summary>
        public ISmiValue Value
        {
            get { return value; }
            set { this.value = value; }
        }

        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="value">Value.</param>
        public NamedNumber(string name, NumberLiteralValue value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        ///  Constructor.
        /// </summary>
        /// <param name="name">Name.</param>
        /// <param name="value">Value.</param>
        public NamedNumber(string name, DefinedValue value)
        {
            Name = name;
            Value = value;
        }
    }
}
