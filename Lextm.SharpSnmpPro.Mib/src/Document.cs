/*
 * Keeps an ordered list of modules together with a file name, and copies that name onto each
 * module. Setting FileName stamps every module already added, while Add stamps a module before
 * storing it, so modules carry the name whichever happens first.
 */
using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Models a set of MIBs.
    /// </summary>
    public class Document
    {
        private readonly IList<Module> _modules = new List<Module>();

        private string _fileName;

        /// <summary>
        /// File name.
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                _fileName = value;
                // A null or empty name is stored but not copied, so modules keep whatever file
                // name they already had.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                foreach (var module in Modules)
                {
                    module.FileName = value;
                }
            }
        }

        /// <summary>
        /// Owner.
        /// </summary>
        public IList<Module> Modules => _modules;

        internal void Add(Module module)
        {
            // Same rule as the setter: with no name set yet, the module keeps its own FileName.
            if (!(string.IsNullOrEmpty(FileName)))
            {
                module.FileName = FileName;
            }
            _modules.Add(module);
        }
    }
}
