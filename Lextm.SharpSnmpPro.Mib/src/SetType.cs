/*
 * Models a SET type as a name, a list of element types and the parse position. Setting Module
 * assigns the same module to every element type, so ElementTypeList must be non-null by then,
 * because a foreach over a null list throws NullReferenceException. Unlike SequenceType, it has no
 * BaseType and no Validate step.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class SetType : ISmiType, IConstruct
    {
        Module module;
        string name;
        IList<ISmiType> elementTypeList; // ElementType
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

        public IList<ISmiType> ElementTypeList
        {
            get
            {
                return this.elementTypeList;
            }

            set
            {
                this.elementTypeList = value;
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
                // Element types such as SequenceType push the module further down through their
                // own setters.
                foreach (ISmiType type in ElementTypeList)
                {
                    type.Module = value;
                }
            }
        }

        public void Append(StringBuilder typeName)
        {
        }
    }
}
