/*
 * Holds a name, source line and column, and owning module for a MIB construct. Its Append leaves
 * the builder unchanged, unlike OctetStringType, which writes a token.
 */
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// ObjectIdentityType
    /// </summary>
    [DebuggerDisplay("{Name}")]
    internal class ObjectIdentityType : ISmiType, IConstruct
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
