/*
 * Models a SET OF type as a name, the element type in Subtype, an optional Constraint and the
 * parse position. Setting Module also assigns it to Subtype when one is present. Unlike
 * SequenceOfType, the name is stored here rather than taken from the element type.
 */
using System.Diagnostics;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class SetOfType : ISmiType, IConstruct, IConstraintHolder
    {
        Module module;
        string name;
        /// <summary>
        /// Read by SmiTypeExtensions.Verify, which checks every IConstraintHolder constraint it
        /// meets while walking down the chain.
        /// </summary>
        Constraint constraint;
        ISmiType subtype;
        int line;
        int charPositionInLine;

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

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

        public ISmiType Subtype
        {
            get
            {
                return this.subtype;
            }

            set
            {
                this.subtype = value;
            }
        }

        public int Line
        {
            get
            {
                return this.line;
            }

            set
            {
                this.line = value;
            }
        }

        public int CharPositionInLine
        {
            get
            {
                return this.charPositionInLine;
            }

            set
            {
                this.charPositionInLine = value;
            }
        }

        public Module Module
        {
            get
            {
                return this.module;
            }

            set
            {
                this.module = value;
                // A null Subtype is skipped, so the module can be set before the element type is
                // known.
                if (Subtype != null)
                {
                    Subtype.Module = value;
                }
            }
        }
        
        public void Append(System.Text.StringBuilder typeName)
        {
        }
    }
}
