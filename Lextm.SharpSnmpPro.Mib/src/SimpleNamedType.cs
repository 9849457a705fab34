using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A type that only carries its name and position.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    internal class SimpleNamedType : ISmiType
    {
        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Line. 1-based
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// Owner <see cref="Module"/>.
        /// </summary>
        public Module Module { get; set; }

        /// <summary>
        /// Appends type name.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
            // DO NOTHING.
        }
    }
}
