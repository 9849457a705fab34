/*
 * Holds one parsed OID value assignment. The type and value come from the constructor, and the
 * name, source position and owning module are set through properties. The value is reported
 * unchanged as the coerced value, the type string is empty, and nothing is appended to a type
 * name. Setting the module also passes it down to the type, so both end up in the same module.
 */
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    internal class OidAssignment : IConstruct
    {
        private Module _module;
        private ISmiType _typeInName;
        private ISmiValue _value;
        private string _name;
        private int _line;
        private int _charPositionInLine;

        public ISmiType TypeInName
        {
            get { return _typeInName; }
            set { _typeInName = value; }
        }

        public ISmiValue Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public OidAssignment(ISmiType type, ISmiValue value)
        {
            TypeInName = type;
            Value = value;
        }

        #region IConstruct Members

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        public ISmiValue CoercedValue
        {
            get { return Value; }
        }

        public string TypeString
        {
            get { return string.Empty; }
        }

        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }

        public int CharPositionInLine
        {
            get { return _charPositionInLine; }
            set { _charPositionInLine = value; }
        }

        public Module Module
        {
            get { return _module; }
            set
            {
                _module = value;
                // A null type is skipped. A non-null type must also implement IConstruct, or the
                // cast throws InvalidCastException.
                if (TypeInName != null)
                    ((IConstruct)TypeInName).Module = value;
            }
        }

        /// <summary>
        /// Writes nothing, so a type name built through this assignment gets no text from it.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
        }

        #endregion
    }
}
