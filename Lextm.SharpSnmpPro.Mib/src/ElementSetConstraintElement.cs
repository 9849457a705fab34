using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A constraint of single element in a constraint list.
    /// </summary>
    public class ElementSetConstraintElement : ConstraintElement
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="constraintElement">The constraint element.</param>
        public ElementSetConstraintElement(ConstraintElement constraintElement)
        {
            Element = constraintElement;
        }
    }
}
