using System;
using Lextm.SharpSnmpLib;
using System.Text;
using System.Diagnostics;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Counter32 type.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class Counter32Type: ISatisfiableType, ISmiType
    {
        #region ISimpleType Members

        /// <summary>
        /// Name.
        /// </summary>
        public string Name
        {
            get { return "Counter32"; }
            set { }
        }

        /// <summary>
        /// Line. 1-based
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        private Module _module;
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
            }
        }

        #endregion

        #region ISmiType Members

        /// <summary>
        /// <see cref="ISnmpData"/> type code is <see cref="SnmpType.Counter32"/>.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>True if success, false otherwise.</returns>
        public bool IsSatisfiedBy(ISnmpData data)
        {
            return data.TypeCode == SnmpType.Counter32;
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
