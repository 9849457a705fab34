/*
 * Records a name from a MIB together with where it appeared, its module, and whether it is a
 * forbidden token. Position comes from the ANTLR token given at construction. The forbidden flag
 * is worked out lazily from Name on first read.
 */
using System;
using System.Diagnostics;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// A symbol in a MIB.
    /// </summary>
    [DebuggerDisplay("{Name} ({ModuleName})")]
    public class Symbol : IConstruct
    {
        private string _name;

        private int _line;

        private int _charPositionInLine;

        private Module _module;
        private string _moduleName;
        private readonly System.Lazy<bool> _forbidden;

        /// <summary>
        /// A null token throws ArgumentNullException before any property is set.
        /// </summary>
        internal Symbol(string name, Antlr4.Runtime.IToken token)
        {
            if (token == null)
            {
                throw new ArgumentNullException(Strings.TokenCannotBeNull);
            }

            Name = name;
            Line = token.Line;
            CharPositionInLine = token.Column;

            // The lambda reads Name when Forbidden.Value is first read, not now. A Name changed
            // before that read is the one tested, and changes made after it are not seen.
            _forbidden = new System.Lazy<bool>(() => IsForbidden(Name));
        }

        /// <summary>
        /// Name.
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
            set { _module = value; }
        }

        /// <summary>
        /// Module name.
        /// </summary>
        public string ModuleName
        {
            get { return _moduleName; }
            set { _moduleName = value; }
        }

        /// <summary>
        /// If this symbol is a forbidden one.
        /// </summary>
        public System.Lazy<bool> Forbidden => _forbidden;

        /// <summary>
        /// Returns true for the star, assignment, left brace, right brace or left bracket symbols,
        /// or for any text beginning with a double quote. A null token passes the equality tests
        /// and then throws at StartsWith.
        /// </summary>
        private static bool IsForbidden(string token)
        {
            if (token == Strings.SymbolStar)
            {
                return true;
            }

            if (token == Strings.SymbolAssignment)
            {
                return true;
            }

            if (token == Strings.SymbolLeftBrace)
            {
                return true;
            }

            if (token == Strings.SymbolRightBrace)
            {
                return true;
            }

            if (token == Strings.SymbolLeftBracket)
            {
                return true;
            }

            if (token.StartsWith(Strings.SymbolDoubleQuotes))
            {
                return true;
            }

            return false;
        }
    }
}
