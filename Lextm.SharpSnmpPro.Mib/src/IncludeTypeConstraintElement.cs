/*
 * Holds one constraint element that pairs an SMI type with an Includes flag; both values are only
 * stored and returned, with no checking on assignment and no link between them.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    public class IncludeTypeConstraintElement : ConstraintElement
    {
        private ISmiType _constraintType;
        private bool _includes;
        public ISmiType ConstraintType
        {
            get
            {
                return 
                _constraintType;
            }
            set
            {
                
                _constraintType = value;
            }
        }

        public bool Includes
        {
            get
            {
                return 
                _includes;
            }
            set
            {
                
                _includes = value;
            }
        }
    }
}
