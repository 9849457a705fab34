using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Error macro.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class ErrorMacro: ISmiType
    {
        /// <summary>
        /// The identifer.
        /// </summary>
        public string Identifier { get; set; }

        /// <summary>
        /// The subtype.
        /// </summary>
        public ISmiType Subtype { get; set; }

        #region IConstruct Members

        private Module _module;

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Line. 1-based
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// Owner <see cref="Module"/>.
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
                if (Subtype != null)
                {
                    Subtype.Module = value;    
                }
            }
        }

        /// <summary>
        /// Appends type name.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
            // DO NOTHING.
        }

        #endregion
    }
}
