/*
 * Holds a TEXTUAL-CONVENTION definition, with its status, description, reference, display hint and
 * underlying base type, and writes it out as text. Setting Module passes the module on to
 * BaseType. Append hands the syntax part to BaseType.
 */
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A TEXTUAL-CONVENTION macro.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class TextualConventionMacro : IDerivedType
    {
        private Module _module;
        private EntityStatus _status;
        private string _name;
        private int _line;

        private int _charPositionInLine;
        private ISmiType _baseType;

        /// <summary>
        /// Status.
        /// </summary>
        public EntityStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Description, Reference and DisplayHint start as empty strings, not null, and only code
        /// in this assembly can set them.
        /// </summary>
        private string _description = string.Empty;

        /// <summary>
        /// Description.
        /// </summary>
        public string Description
        {
            get { return _description; }
            internal set { _description = value; }
        }

        private string _reference = string.Empty;

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference
        {
            get { return _reference; }
            internal set { _reference = value; }
        }

        private string _displayHint = string.Empty;

        /// <summary>
        /// Display hint.
        /// </summary>
        public string DisplayHint
        {
            get { return _displayHint; }
            internal set { _displayHint = value; }
        }

        /// <summary>
        /// Type name.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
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
            // Only a BaseType already present gets the module; a BaseType assigned after Module
            // keeps whatever module it had.
            set
            {
                _module = value;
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
        /// <param name="typeName"></param>
        public void Append(StringBuilder typeName)
        {
            // Output order is description, optional display hint, status, then the syntax label.
            // The description line always appears, even when Description is empty.
            typeName.AppendLine(Strings.Description + " " + Description);
            // A hint that is null, empty or only whitespace leaves out the whole display hint
            // line.
            if (!string.IsNullOrWhiteSpace(DisplayHint))
            {
                typeName.AppendLine(Strings.DisplayHint + DisplayHint);
            }

            // Append, not AppendLine, puts the syntax label on the same line as the base type text
            // that follows. With no BaseType, the label ends the output.
            typeName.AppendLine(Strings.Status + Status.ToStatusString()).Append(Strings.Syntax);
            if (BaseType != null)
            {
                BaseType.Append(typeName);
            }
        }
    }
}
