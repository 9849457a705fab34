/*
 * Resolves a named element type to the base type of the type assignment with the same name among
 * the known constructs.
 */
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Tagged element type.
    /// </summary>
    public class TaggedElementType: ElementType, IDerivedType, IValidatable
    {
        private ISmiType _baseType;

        /// <summary>
        /// Creates an instance.
        /// </summary>
        /// <param name="name"></param>
        public TaggedElementType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Base type.
        /// </summary>
        public ISmiType BaseType
        {
            get { return _baseType; }
            set { _baseType = value; }
        }

        /// <summary>
        /// Validates the base type.
        /// </summary>
        /// <param name="knownConstructs"></param>
        /// <param name="registry"></param>
        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            // If several constructs share the name, the first one that IsWanted accepts wins.
            var temp = knownConstructs.FirstOrDefault(IsWanted);
            if (temp == null)
            {
                // The exception carries this instance as Type; no error is added to the registry.
                throw new NotResolvedException(Strings.TypeIn + Name + Strings.NotFound){ Type = this };
            }
            
            // The cast holds because IsWanted admits only TypeAssignment items.
            BaseType = ((TypeAssignment) temp).BaseType;
        }

        private bool IsWanted(IConstruct item)
        {
            return item.Name == Name && item is TypeAssignment;
        }
    }
}
