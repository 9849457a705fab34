using Lextm.SharpSnmpPro.Mib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Tuple value. A helper class.
    /// </summary>
    public class TupleValue: ISmiValue
    {
        /// <summary>
        /// Creates a tuple value.
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        public TupleValue(NumberLiteralValue value1, NumberLiteralValue value2)
        {
        }
    }
}
