using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Enum type.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class EnumType: ISmiType
    {
        #region  IEnumType Members

        /// <summary>
        /// Enum values.
        /// </summary>
        public IList<ISmiValue> Values { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="values"></param>
        public EnumType(IList<ISmiValue> values)
        {
            Values = values;
        }

        #endregion

        #region IConstruct Members

        /// <summary>
        /// Name of the type.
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
        public Module Module { get; set; }

        #endregion

        /// <summary>
        /// Appends type name.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
            // DO NOTHING.
        }
    }
}
