/*
 * Element type built from a base type; the constructor keeps nothing.
 */
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    internal class ConstrainedType : ElementType
    {
        public ConstrainedType(ISmiType baseType)
        {
        }
    }
}
