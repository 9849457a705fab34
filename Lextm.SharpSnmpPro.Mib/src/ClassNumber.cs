using System;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Class number.
    /// </summary>
    public class ClassNumber
    {
        /// <summary>
        /// Gets and sets the text.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="text">The text.</param>
        public ClassNumber(string text)
        {
            Text = text;
        }

        /// <summary>
        /// Construct.
        /// </summary>
        /// <param name="definedValue">The defined value.</param>
        public ClassNumber(DefinedValue definedValue)
        {
            if (definedValue == null)
            {
                throw new ArgumentNullException(nameof(definedValue));
            }

            Text = definedValue.Value;
            Module = definedValue.Module;
        }

        /// <summary>
        /// Gets the module.
        /// </summary>
        public string Module { get; private set; }
    }
}
