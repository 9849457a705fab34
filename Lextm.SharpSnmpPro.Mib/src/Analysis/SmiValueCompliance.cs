/*
 * Declares an internal compliance entry constructed from a single SMI value.
 */
namespace Lextm.SharpSnmpPro.Mib.Analysis
{
    internal sealed class SmiValueCompliance : Lextm.SharpSnmpPro.Mib.Compliance
    {
        public SmiValueCompliance(Lextm.SharpSnmpPro.Mib.ISmiValue value)
        {
        }
    }
}
