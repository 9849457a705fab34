/*
 * Models a SEQUENCE OF type whose element type is held in BaseType, with an optional Constraint
 * and the parse position. Name is not stored: reading it returns BaseType's name, or null without
 * a BaseType, and writes are ignored. Setting Module pushes the same module down to BaseType. The
 * resolver in SmiTypeExtensions replaces a SequenceOfType with its resolved BaseType and throws
 * NotResolvedException when BaseType is null.
 */
using System.Diagnostics;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name} [SEQUENCE OF]")]
    public class SequenceOfType : ISmiType, IConstruct, IConstraintHolder
    {
        Module module;
        /// <summary>
        /// Checked by SmiTypeExtensions.Verify before it walks further down the type chain.
        /// </summary>
        Constraint constraint;
        int line;
        int charPositionInLine;
        ISmiType baseType;

        public string Name
        {
            get
            {
                if (BaseType != null)
                {
                    return BaseType.Name;
                }

                return null;
            }

            // Assignments are discarded, so the name always follows BaseType.
            set
            {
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
                if (BaseType != null)
                {
                    BaseType.Module = value;
                }
            }
        }

        public ISmiType BaseType
        {
            get
            {
                return this.baseType;
            }

            set
            {
                this.baseType = value;
            }
        }

        public void Append(System.Text.StringBuilder typeName)
        {
        }
    }
}
