/*
 * Represents a named type assignment whose right-hand side is kept in BaseType. Setting the module
 * also sets it on the base type. Validate first gives an unnamed base type this assignment's name
 * and module. It then passes the base type and the known constructs to SmiTypeExtensions.핓. The
 * result replaces the base type only when that base type is an UnknownType. Append writes this
 * name in the format from Strings, followed by the base type's own text.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A type assignment
    /// </summary>
    [DebuggerDisplay("{Name}")]
    
    public class TypeAssignment : ConstructBase, ISmiType, IConstruct
    {
        public TypeAssignment(ISmiType smiType)
        {
            BaseType = smiType;
        }

        #region IConstruct Members

        private string _name;

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _line;

        /// <summary>
        /// Line
        /// </summary>
        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }

        private int _charPositionInLine;

        /// <summary>
        /// CharPositionInLine
        /// </summary>
        public int CharPositionInLine
        {
            get { return _charPositionInLine; }
            set { _charPositionInLine = value; }
        }

        private Module _module;

        /// <summary>
        /// Module
        /// </summary>
        public Module Module
        {
            get { return _module; }
            set
            {
                _module = value;
                // Keeps the base type in the same module as its assignment. A non-null BaseType
                // must implement IConstruct, or the cast throws.
                if (BaseType != null) ((IConstruct) BaseType).Module = value;
            }
        }

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="knownConstructs"></param>
        public void Validate(ICollection<IConstruct> knownConstructs)
        {
            // An anonymous base type takes this assignment's name and module so it can be told
            // apart on its own. This step needs BaseType to be non-null and an IConstruct.
            if (string.IsNullOrEmpty(((IConstruct) BaseType).Name))
            {
                ((IConstruct) BaseType).Name = Name;
                ((IConstruct) BaseType).Module = Module;
            }
            var fixedType2 = SmiTypeExtensions.핓(BaseType, knownConstructs, false);
            // Only an UnknownType placeholder is swapped for the call's result. Any other base
            // type is left as it is.
            if (BaseType is UnknownType)
            {
                BaseType = fixedType2;
            }
        }

        #endregion

        private ISmiType _baseType;

        /// <summary>
        /// The base type of this assignment.
        /// </summary>
        public ISmiType BaseType
        {
            get { return _baseType; }
            set { _baseType = value; }
        }

        /// <summary>
        /// Appends the type name
        /// </summary>
        /// <param name="typeName"></param>
        public void Append(StringBuilder typeName)
        {
            // With no base type, nothing is written, not even this assignment's name.
            if (BaseType == null) return;
            typeName.AppendFormat(Strings.GetTypeAssignmentFormat(), Name);
            BaseType.Append(typeName);
        }
    }
}
