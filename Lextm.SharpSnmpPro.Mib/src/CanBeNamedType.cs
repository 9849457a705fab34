/*
 * Internal type node that carries a name, module and source position, with an Append that adds
 * nothing to the builder.
 */
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    internal class CanBeNamedType : ISmiType
    {
        public string Name { get; set; }

        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        public Module Module { get; set; }

        public void Append(StringBuilder typeName)
        {
        }
    }
}
