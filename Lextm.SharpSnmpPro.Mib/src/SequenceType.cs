/*
 * Models a SEQUENCE type as a named list of element types, with an optional BaseType and the parse
 * position. Setting Module pushes that module to BaseType and to every element, so ElementTypeList
 * must be assigned before Module or the foreach throws NullReferenceException. Validate checks
 * each element against the known constructs. It re-throws any NotResolvedException with the
 * element's name and this sequence as Type, so the error points at the enclosing SEQUENCE.
 * SmiTypeExtensions treats a SequenceType as terminal and calls Validate with a null registry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name} [SEQUENCE]")]
    public class SequenceType : ISmiType, IConstruct, IValidatable
    {
        Module module;
        string name;
        IList<ISmiType> elementTypeList; // ElementType
        int line;
        int charPositionInLine;
        ISmiType baseType;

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
                if (BaseType != null)
                {
                    BaseType.Module = value;
                }

                foreach (ISmiType type in ElementTypeList)
                {
                    type.Module = value;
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
        
        /// <summary>
        /// The foreach casts each element to TaggedElementType, so any other ISmiType in the list
        /// raises InvalidCastException. The registry is passed through as given and is null when
        /// the call comes from the resolver.
        /// </summary>
        public void Validate(ICollection<IConstruct> knownContructs, ErrorRegistry registry)
        {
            foreach (TaggedElementType eleType in ElementTypeList)
            {
                try
                {
                    eleType.Validate(knownContructs, registry);
                }
                catch (NotResolvedException ex)
                {
                    // The message's surrounding texts sit behind string-table entries that exist nowhere (see README).
                    throw new NotResolvedException(eleType.Name, ex) { Type = this };
                }
            }
        }
    }
}
