using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Represents an exports clause.
    /// </summary>
    public class Exports
    {
        /// <summary>
        /// All exported.
        /// </summary>
        public bool AllExported { get; set; }
        
        /// <summary>
        /// The symbol list.
        /// </summary>
        public IList<string> Symbols => _symbols;

        private readonly IList<string> _symbols = new List<string>();

        /// <summary>
        /// Adds a symbol.
        /// </summary>
        /// <param name="symbol">The symbol.</param>
        public void Add(string symbol)
        {
            _symbols.Add(symbol);
        }
    }
}
