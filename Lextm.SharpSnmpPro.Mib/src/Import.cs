/*
 * Records one import clause: the name of the source module and the symbols taken from it. The
 * Symbols and ModuleName setters both write the module name onto every symbol, so those two can be
 * assigned in either order. Setting Module assigns the owner module to each symbol held at that
 * moment.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Import from another module.
    /// </summary>
    [DebuggerDisplay("{Module}")]
    public class Import : IConstruct
    {
        private IEnumerable<Symbol> _symbols;
        private string _moduleName;
        private Module _module;

        /// <summary>
        /// Imported symbols, one per name.
        /// </summary>
        public IEnumerable<Symbol> Symbols
        {
            get
            {
                return _symbols;
            }
            set
            {
                // ToLookup groups by Name in first-seen order and First keeps the earliest symbol
                // per name; for example A, B, A gives A, B. Select is lazy, but it yields the same
                // Symbol instances each time, so later writes to them persist.
                _symbols = value.ToLookup(symbol => symbol.Name).Select(group => group.First());
                UpdateModuleNames();
            }
        }

        private void UpdateModuleNames()
        {
            // Guards the case where ModuleName is assigned before any symbols exist.
            if (_symbols == null)
            {
                return;
            }

            foreach (var symbol in _symbols)
            {
                symbol.ModuleName = ModuleName;
            }
        }

        /// <summary>
        /// Name of the imported module.
        /// </summary>
        public string ModuleName
        {
            get
            {
                return _moduleName;
            }
            set
            {
                _moduleName = value;
                UpdateModuleNames();
            }
        }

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
                // Only symbols present now get the owner; a later Symbols assignment does not copy
                // Module, so Symbols must be set first.
                if (Symbols == null)
                {
                    return;
                }

                foreach (var symbol in Symbols)
                {
                    symbol.Module = value;
                }
            }
        }
    }
}
