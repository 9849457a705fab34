namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// QuadValue.
    /// </summary>
    public class QuadValue : ISmiValue
    {
        /// <summary>
        /// Constructs a QuadValue.
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <param name="value3"></param>
        /// <param name="value4"></param>
        public QuadValue(
            NumberLiteralValue value1,
            NumberLiteralValue value2,
            NumberLiteralValue value3,
            NumberLiteralValue value4)
        {
        }
    }
}
