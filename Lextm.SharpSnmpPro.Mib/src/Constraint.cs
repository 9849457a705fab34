using System;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib.Properties;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Constraint.
    /// </summary>
    public class Constraint
    {
        /// <summary>
        /// Element set spec.
        /// </summary>
        public ElementSetRange ElementSetSpecs { get; set; }

        /// <summary>
        /// Exception spec.
        /// </summary>
        public ExceptionSpec ExceptionSpec { get; set; }

        /// <summary>
        /// Tells whether data is acceptable.
        /// </summary>
        /// <param name="data">The data to check.</param>
        /// <returns><c>true</c> if the data is acceptable.</returns>
        public bool Verify(ISnmpData data)
        {
            var result = true;
            if (ElementSetSpecs != null)
            {
                result = ElementSetSpecs.Verify(data);
            }

            if (!result)
            {
                return false;
            }

            if (ExceptionSpec != null)
            {
                result = ExceptionSpec.Verify(data);
            }

            return result;
        }
    }
}
