namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// FROM constraint element.
    /// </summary>
    public class FromConstraintElement : ConstraintElement
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="constraint">The constraint.</param>
        public FromConstraintElement(Constraint constraint)
        {
        }
    }
}
