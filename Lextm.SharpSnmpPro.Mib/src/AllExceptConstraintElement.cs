namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Represents ALL with EXCEPT
    /// </summary>
    public class AllExceptConstraintElement : ConstraintElement
    {
        /// <summary>
        /// Construcor.
        /// </summary>
        /// <param name="constraintElement">All except constraint element.</param>
        public AllExceptConstraintElement(ConstraintElement constraintElement)
        {
            ExceptConstraint = constraintElement;
        }
    }
}
