/*
 * Marks an SMI value that carries no data at all.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    internal class EmptyValue : ISmiValue
    {
    }
}
