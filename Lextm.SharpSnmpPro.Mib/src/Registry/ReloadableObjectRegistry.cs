/*
 * Keeps the absolute path of an existing directory for an ObjectRegistryBase subclass, checking it
 * in the constructor; Reload only calls the inherited Refresh.
 */
using System;
using System.IO;

namespace Lextm.SharpSnmpPro.Mib.Registry
{
    /// <summary>
    /// A registry
    /// </summary>
    public class ReloadableObjectRegistry : ObjectRegistryBase
    {
        private readonly string _path;

        public ReloadableObjectRegistry(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            if (path.Length == 0)
            {
                throw new ArgumentException("Path cannot be empty.", nameof(path));
            }

            if (!Directory.Exists(path))
            {
                throw new ArgumentException("Path does not exist.", nameof(path));
            }

            // Resolved once, so a later change of working directory does not change what Path
            // returns.
            _path = System.IO.Path.GetFullPath(path);
        }

        public void Reload()
        {
            Refresh();
        }

        public string Path => _path;
    }
}
