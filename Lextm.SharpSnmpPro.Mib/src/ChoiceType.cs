using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// CHOICE type definition.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class ChoiceType : ISmiType, IValidatable
    {
        /// <summary>
        /// Creates a <see cref="ChoiceType"/> class.
        /// </summary>
        /// <param name="elementTypes">Members in the choice.</param>
        public ChoiceType(IList<ISmiType> elementTypes)
        {
            ElementTypes = elementTypes;
        }

        /// <summary>
        /// Elements.
        /// </summary>
        public IList<ISmiType> ElementTypes { get; set; }

        /// <summary>
        /// Name of this type.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Line number in the module.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// The module where it is defined.
        /// </summary>
        public Module Module
        {
            get
            {
                return _module;
            }

            set
            {
                _module = value;
                foreach (ISmiType element in ElementTypes)
                {
                    element.Module = value;
                }
            }
        }

        private Module _module;

        /// <summary>
        /// Appends its name to the <see cref="StringBuilder"/> input.
        /// </summary>
        /// <param name="typeName">The string to be appended.</param>
        public void Append(StringBuilder typeName)
        {
        }

        /// <summary>
        /// Excuted before resolution happens for its sub-types.
        /// </summary>
        /// <param name="knownContructs">Know constructs.</param>
        /// <param name="registry">Error registry.</param>
        public void Validate(ICollection<IConstruct> knownContructs, ErrorRegistry registry)
        {
            foreach (TaggedElementType type in ElementTypes)
            {
                try
                {
                    type.Subtype.핓(knownContructs, false);
                }
                catch (NotResolvedException nre)
                {
                    throw new NotResolvedException("The subtype " + type.Subtype.Name + " in element " + type.Value +
                                        " has error.", nre)
                    {
                        Type = this
                    };
                }
            }
        }
    }
}
