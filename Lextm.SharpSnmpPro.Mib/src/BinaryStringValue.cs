/*
 * Value node for binary string text; the constructor stores nothing from it.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    internal class BinaryStringValue : ISmiValue
    {
        public BinaryStringValue(string text)
        {
        }
    }
}
