using System;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Value referring to another module.
    /// </summary>
    public class DefinedValue: ISmiValue
    {
        /// <summary>
        /// Module name.
        /// </summary>
        public string Module { get; set; }

        /// <summary>
        /// Value.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// <see cref="Object.ToString"/>
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Module))
            {
                return Module + "." + Value;
            }

            return Value;
        }
    }
}
