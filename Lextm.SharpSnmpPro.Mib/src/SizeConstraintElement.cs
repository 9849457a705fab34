/*
 * Constraint element for a SIZE clause that wraps an inner Constraint.
 */
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    public class SizeConstraintElement : ConstraintElement
    {
        Constraint constraint;

        public Constraint Constraint
        {
            get
            {
                return this.constraint;
            }

            set
            {
                this.constraint = value;
            }
        }

        public SizeConstraintElement(Constraint constraint)
        {
            this.Constraint = constraint;
        }
        
        public override bool Verify(ISnmpData data)
        {
            // Passes only if the base check passes and the inner constraint is null or accepts
            // data; && skips the inner check once the base check fails.
            return base.Verify(data) && (this.Constraint == null || this.Constraint.Verify(data));
        }
    }
}
