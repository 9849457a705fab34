/*
 * A node of the object tree: the entity shown for it, its arc under its parent and its children.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib.Registry
{
    [DebuggerDisplay("{DisplayEntity.Name}")]
    public sealed class Definition
    {
        private readonly List<Definition> _children = new List<Definition>();

        [System.CLSCompliant(false)]
        public Definition(IEntity entity, Definition parent)
        {
            DisplayEntity = entity;
            Parent = parent;
            Value = entity.Value;
            TextualForms = new[] { entity.Qualify() };
        }

        [System.CLSCompliant(false)]
        public IEntity DisplayEntity { get; }

        public Definition Parent { get; }

        [System.CLSCompliant(false)]
        public uint Value { get; }

        /// <summary>
        /// Module-qualified names of this node.
        /// </summary>
        public IEnumerable<string> TextualForms { get; }

        public IEnumerable<Definition> Children => _children;

        /// <summary>
        /// Adds a child node for an entity; null when a child already holds that arc.
        /// </summary>
        [System.CLSCompliant(false)]
        public Definition Flesh(IEntity entity)
        {
            if (_children.Any(child => child.Value == entity.Value))
            {
                return null;
            }

            var result = new Definition(entity, this);
            _children.Add(result);
            return result;
        }

        /// <summary>
        /// Removes the nodes of a module below this one, and their cache entries.
        /// </summary>
        public void Unload(string moduleName, ObjectTree tree)
        {
            foreach (var child in _children.ToList())
            {
                if (child.DisplayEntity.GetModuleName() == moduleName)
                {
                    child.Forget(tree);
                    _children.Remove(child);
                }
                else
                {
                    child.Unload(moduleName, tree);
                }
            }
        }

        private void Forget(ObjectTree tree)
        {
            foreach (var name in TextualForms)
            {
                tree._cache.Remove(name);
            }

            foreach (var child in _children)
            {
                child.Forget(tree);
            }
        }

        public string Render()
        {
            return DisplayEntity.Name + GetNumericalForm();
        }

        /// <summary>
        /// Numeric form, as ".1.3.6".
        /// </summary>
        public string GetNumericalForm()
        {
            var arcs = new List<uint>();
            for (var node = this; node != null; node = node.Parent)
            {
                arcs.Add(node.Value);
            }

            arcs.Reverse();
            return string.Concat(arcs.Select(arc => "." + arc));
        }
    }
}
