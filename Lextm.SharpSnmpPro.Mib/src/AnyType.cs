using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Any type for elements of a sequence.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class AnyType : ISmiType
    {
        /// <summary>
        /// Name of this type.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the DEFINED BY component name.
        /// </summary>
        public string DefinedById { get; set; }

        /// <summary>
        /// Line number in the module.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// The module where this construct resides.
        /// </summary>
        public Module Module { get; set; }

        /// <summary>
        /// Appends its name to the <see cref="StringBuilder"/> input.
        /// </summary>
        /// <param name="typeName">The string to be appended.</param>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
