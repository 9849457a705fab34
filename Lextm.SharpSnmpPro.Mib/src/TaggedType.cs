using System.Diagnostics;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Tagged type.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class TaggedType: IDerivedType
    {
        private Module _module;
        private string _name;
        private Tag _tag;
        private TagDefault _tagDefault;
        private ISmiType _subtype;
        
        private int _line;

        private int _charPositionInLine;
        private ISmiType _baseType;

        /// <summary>
        /// Type name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Tag.
        /// </summary>
        public Tag Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Tag default.
        /// </summary>
        public TagDefault TagDefault
        {
            get { return _tagDefault; }
            set { _tagDefault = value; }
        }

        /// <summary>
        /// Subtype.
        /// </summary>
        public ISmiType Subtype
        {
            get { return _subtype; }
            set { _subtype = value; }
        }

        /// <summary>
        /// Line number in MIB definition file. Starts with 1.
        /// </summary>
        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }

        /// <summary>
        /// Character position in MIB definition file.
        /// </summary>
        public int CharPositionInLine
        {
            get { return _charPositionInLine; }
            set { _charPositionInLine = value; }
        }

        /// <summary>
        /// Parent module.
        /// </summary>
        public Module Module
        {
            get { return _module; }
            set
            {
                _module = value;
                if (Subtype != null)
                {
                    Subtype.Module = value;
                }

                if (BaseType != null)
                {
                    BaseType.Module = value;
                }
            }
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
        /// Appends type name.
        /// </summary>
        public void Append(System.Text.StringBuilder typeName)
        {
        }
    }
}
