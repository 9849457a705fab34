using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Base class for Constraint.
    /// </summary>
    public abstract class ConstraintElement
    {
        /// <summary>
        /// Element.
        /// </summary>
        public ConstraintElement Element { get; set; }

        /// <summary>
        /// Constraint expr for exception
        /// </summary>
        public ConstraintElement ExceptConstraint { get; set; }

        /// <summary>
        /// Verifies the constraint on input syntax.
        /// </summary>
        /// <param name="data">The syntax.</param>
        /// <returns>True if success, false otherwise.</returns>
        public virtual bool Verify(ISnmpData data)
        {
            var isExcepted = false;
            if (ExceptConstraint != null)
            {
                isExcepted = ExceptConstraint.Verify(data);
            }
            return !isExcepted && (Element == null || Element.Verify(data));
        }
    }
}
