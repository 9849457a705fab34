using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// BIT STRING type
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class BitStringType : ISmiType, IStringType
    {
        /// <summary>
        /// Name of this type.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Line number in the module.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// The module where it is defined.
        /// </summary>
        public Module Module { get; set; }

        /// <summary>
        /// Named numbers list.
        /// </summary>
        public IList<ISmiValue> NamedNumberList { get; set; }

        /// <summary>
        /// Appends its name to the <see cref="StringBuilder"/> input.
        /// </summary>
        /// <param name="typeName">The string to be appended.</param>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
