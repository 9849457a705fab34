/*
 * Holds a type reference together with its name, source position, owning module, a separate module
 * name string, optional named bits and a base type slot. Unlike TypeAssignment, setting Module
 * here changes only this object and is not passed on to the base type. Append writes nothing, so
 * this type contributes no text to a type name. All state is plain fields behind properties, with
 * no checks on what is assigned.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Unknown or fixed
    /// </summary>
    [DebuggerDisplay("{Name} [Unknown]")]
    
    public class UnknownType : ConstructBase, ISmiType, IConstruct
    {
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
        /// Position in the line (starting zero)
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
            set { _module = value; }
        }

        #endregion

        /// <summary>
        /// Null until assigned; nothing in this class creates or fills the list.
        /// </summary>
        private IList<NamedBit> _namedBits;

        /// <summary>
        /// NamedBits in enumeration
        /// </summary>
        public IList<NamedBit> NamedBits
        {
            get { return _namedBits; }
            set { _namedBits = value; }
        }

        /// <summary>
        /// Stored as a plain string apart from the Module object, so setting one never changes the
        /// other.
        /// </summary>
        private string _moduleName;

        /// <summary>
        /// Module Name
        /// </summary>
        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        private ISmiType _baseType;

        /// <summary>
        /// Base Type
        /// </summary>
        public ISmiType BaseType
        {
            get { return _baseType; }
            set { _baseType = value; }
        }

        /// <summary>
        /// Appends nothing, so callers building a type name get no text for this type.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
