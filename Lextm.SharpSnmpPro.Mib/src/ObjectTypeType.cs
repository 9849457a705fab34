/*
 * Holds a name, source line and column, and owning module for a MIB construct. Its Append adds
 * nothing to the type-name builder, so no token is written for it.
 */
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// ObjectTypeType.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    internal class ObjectTypeType : ISmiType, IConstruct
    {
        public string Name { get; set; }

        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        public Module Module { get; set; }

        public void Append(
            StringBuilder typeName)
        {
        }
    }
}
