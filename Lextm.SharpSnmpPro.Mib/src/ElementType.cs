using System;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Element type.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class ElementType: ISmiType
    {
        #region IElementType Members

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Tag. <see cref="Tag"/>.
        /// </summary>
        public Tag Tag { get; set; }

        /// <summary>
        /// Tag default.
        /// </summary>
        public TagDefault TagDefault { get; set; }

        /// <summary>
        /// Sub type.
        /// </summary>
        public ISmiType Subtype { get; set; }

        /// <summary>
        /// Optional.
        /// </summary>
        public bool Optional { get; set; }

        /// <summary>
        /// Default.
        /// </summary>
        public bool Default { get; set; }

        /// <summary>
        /// Value.
        /// </summary>
        public ISmiValue Value { get; set; }

        #endregion

        #region IConstruct Members

        private Module _module;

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

        #endregion

        #region ISmiType Members

        /// <summary>
        /// Appends type name.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
            // do nothing.
        }

        #endregion
    }
}
