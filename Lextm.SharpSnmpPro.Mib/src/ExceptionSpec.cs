using System;
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Exception spec.
    /// </summary>
    public class ExceptionSpec
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">The value.</param>
        public ExceptionSpec(NumberLiteralValue value)
        {
            
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="value">The value.</param>
        public ExceptionSpec(DefinedValue value)
        {
            
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="smiType">The type.</param>
        /// <param name="value">The value.</param>
        public ExceptionSpec(ISmiType smiType, ISmiValue value)
        {
            
        }

        /// <summary>
        /// Verifies the spec.
        /// </summary>
        public bool Verify(ISnmpData data)
        {
            return true;
        }
    }
}
