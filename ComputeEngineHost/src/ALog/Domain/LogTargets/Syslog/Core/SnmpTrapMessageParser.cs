namespace ALog.Domain.LogTargets.Syslog.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Lextm.SharpSnmpLib;
    using Lextm.SharpSnmpPro.Mib;
    using Lextm.SharpSnmpPro.Mib.Registry;

    /// <summary>
    /// Loads the MIB files of the external library folder into an object tree and names the OIDs of
    /// received traps by it. OIDs, or their trailing numbers, stay numeric where no MIB names them.
    /// </summary>
    internal class SnmpTrapMessageParser
    {
        private readonly string mibDir;
        private ReloadableObjectRegistry registry;
        private ObjectTree tree = new ObjectTree();

        public SnmpTrapMessageParser(string mibDir)
        {
            this.mibDir = mibDir ?? string.Empty;
        }

        /// <summary>
        /// Compiles every file of the folder; a missing or unset folder loads nothing.
        /// </summary>
        public void LoadMibLibraries()
        {
            if (mibDir.Length == 0 || !Directory.Exists(mibDir))
            {
                return;
            }

            registry = new ReloadableObjectRegistry(mibDir);
            registry.Import(Directory.GetFiles(registry.Path));
            registry.Refresh();
            tree = registry.Tree;
        }

        public IEnumerable<(string filePath, Exception)> GetFailedLibraries()
        {
            return registry?.FailedFiles.Select(x => (x.Key, x.Value)) ?? Enumerable.Empty<(string, Exception)>();
        }

        public bool HasError() => tree.Collector.Errors.Count > 0;

        public IEnumerable<string> ListErrors() => tree.Collector.Errors;

        public bool HasWarning() => tree.Collector.Warnings.Count > 0;

        public IEnumerable<string> ListWarnings() => tree.Collector.Warnings;

        public ICollection<Module> GetLoadLibraries() => tree.LoadedModules;

        /// <summary>
        /// The names of the known part of the OID followed by the remaining numbers.
        /// </summary>
        public string ConvertOidToString(ObjectIdentifier oid)
        {
            if (oid == null)
            {
                return string.Empty;
            }

            SearchResult result = tree.Search(oid.ToNumerical());
            return result.Definition == null ? oid.ToString() : result.AlternativeText.TrimStart('.');
        }
    }
}
