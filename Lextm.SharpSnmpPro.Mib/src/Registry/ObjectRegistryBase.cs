/*
 * Base of the registries: holds the object tree, imports MIB files into it and keeps the files
 * that could not be compiled with their reason.
 */
using System;
using System.Collections.Generic;
using Lextm.SharpSnmpPro.Mib.Properties;

namespace Lextm.SharpSnmpPro.Mib.Registry
{
    public abstract class ObjectRegistryBase
    {
        private readonly IDictionary<string, Exception> _failedFiles = new Dictionary<string, Exception>();

        protected ObjectRegistryBase()
        {
            Tree = new ObjectTree();
        }

        public ObjectTree Tree { get; protected set; }

        /// <summary>
        /// Files that could not be compiled, with the reason.
        /// </summary>
        public IDictionary<string, Exception> FailedFiles => _failedFiles;

        /// <summary>
        /// Compiles the files and hands their modules to the tree; Refresh assembles them.
        /// </summary>
        public void Import(IEnumerable<string> fileNames)
        {
            foreach (var fileName in fileNames)
            {
                try
                {
                    Tree.Import(Compile(fileName));
                    _failedFiles.Remove(fileName);
                }
                catch (Exception ex)
                {
                    _failedFiles[fileName] = ex;
                }
            }
        }

        /// <summary>
        /// Validates and assembles the imported modules into the tree.
        /// </summary>
        public void Refresh()
        {
            Tree.Refresh();
        }

        private static IEnumerable<Module> Compile(string fileName)
        {
            // The generated parser is not built (README), so no file compiles.
            throw new NotSupportedException(Resources.NoParser);
        }
    }
}
