/*
 * Declares an ISmiValue with no members or data of its own.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    internal class EmptyValue : ISmiValue
    {
    }
}
