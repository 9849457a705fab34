namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// PatternConstraintElement
    /// </summary>
    public class PatternConstraintElement : ConstraintElement
    {
        /// <summary>
        /// Constructs a PatternConstraintElement.
        /// </summary>
        /// <param name="value"></param>
        public PatternConstraintElement(ISmiValue value)
        {
        }
    }
}
