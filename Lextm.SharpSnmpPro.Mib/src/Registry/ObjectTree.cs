/*
 * Keeps the registry's definition tree and the modules that feed it. Import places parsed modules
 * in a pending set, and Refresh validates each pending module against every loaded module,
 * assembles the ones without problems into the tree and reports the rest. Assembling a module
 * first assembles the modules it imports, then adds each of its entities under its parent node and
 * records it in a name cache. Unload marks a module unresolved; that mark spreads to every module
 * importing it, and those modules are moved back to pending so the next Refresh rebuilds them.
 * Search walks the tree by numeric identifier, and Find looks entries up by module-qualified name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib.Registry
{
    /// <summary>
    /// <see cref="Definition"/> tree.
    /// </summary>
    public sealed class ObjectTree
    {
        /// <summary>
        /// Maps a module-qualified name (as built by Find) to its node; the three roots are keyed
        /// by their first textual form, and Fix adds one entry per placed entity.
        /// </summary>
        internal readonly IDictionary<string, Definition> _cache;
        /// <summary>
        /// Modules that have been assembled into the tree; LoadedModules reports these.
        /// </summary>
        private readonly IDictionary<string, ObjectTreeModuleContainer> _modules = new Dictionary<string, ObjectTreeModuleContainer>();
        /// <summary>
        /// Modules imported or unloaded but not yet assembled; Refresh empties it of every module
        /// that reaches _modules.
        /// </summary>
        private readonly IDictionary<string, ObjectTreeModuleContainer> _pendingModules = new Dictionary<string, ObjectTreeModuleContainer>();
        /// <summary>
        /// Every imported module, whether pending or assembled; Validate resolves imports against
        /// this set.
        /// </summary>
        private readonly IDictionary<string, ObjectTreeModuleContainer> _loadedModules = new Dictionary<string, ObjectTreeModuleContainer>();
        private readonly List<Definition> _roots = new List<Definition>();
        /// <summary>
        /// Backing field for Collector; null until first read or set.
        /// </summary>
        private ErrorRegistry _collector;

        /// <summary>
        /// Gets/sets a <see cref="ErrorRegistry"/> to collect all errors and warnings when working with object tree.
        /// </summary>
        /// <remarks>A <see cref="ErrorRegistry"/> instance will be created at the first access.</remarks>
        public ErrorRegistry Collector
        {
            get
            {
                // Created lazily, so a tree that never reports anything allocates no registry;
                // setting null makes the next read create a fresh one.
                if (_collector == null)
                {
                    _collector = new ErrorRegistry();
                }

                return _collector;
            }

            set => _collector = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ObjectTree"/> class.
        /// </summary>
        public ObjectTree()
        {
            // The three top-level nodes have no parent; every other node is reached from one of
            // them by Search.
            var zeroDotZero = new Definition(Validator.Iso, null);
            var ccitt = new Definition(Validator.Ccitt, null);
            var joint = new Definition(Validator.JointIsoCcitt, null);
            _roots.Add(zeroDotZero);
            _roots.Add(ccitt);
            _roots.Add(joint);
            // The roots are cached as well, so Fix treats them as already placed and never tries
            // to place them again.
            _cache = new Dictionary<string, Definition>
            {
                { ccitt.TextualForms.First(), ccitt },
                { zeroDotZero.TextualForms.First(), zeroDotZero },
                { joint.TextualForms.First(), joint }
            };
        }

        /// <summary>
        /// Gets all root nodes.
        /// </summary>
        public IList<Definition> Roots => new ReadOnlyCollection<Definition>(_roots);

        /// <summary>
        /// Finds a node in this object tree.
        /// </summary>
        /// <param name="moduleName">Module name.</param>
        /// <param name="name">Node name.</param>
        /// <returns><see cref="Definition"/> instance</returns>
        public Definition Find(string moduleName, string name)
        {
            // The key joins module and node name with the ASCII form of Symbols.Exclamation, the
            // same form Qualify produces for the keys Fix stores.
            var qname = moduleName + Symbols.Exclamation.Ascii() + name;
            return _cache.ContainsKey(qname) ? _cache[qname] : null;
        }

        /// <summary>
        /// Gets a <see cref="SearchResult"/> instance from this object tree if found.
        /// </summary>
        /// <returns>A <see cref="SearchResult"/> instance.</returns>
        [CLSCompliant(false)]
        public SearchResult Search(uint[] id)
        {
            if (id == null)
            {
                throw new ArgumentNullException(nameof(id));
            }

            if (id.Length == 0)
            {
                throw new ArgumentException(@"Array has zero length.");
            }

            // Walks down one level per identifier element, matching Definition.Value among the
            // current children. For {1, 3, 99}, where 1 and 3 exist but 99 does not, the loop
            // stops at i = 2 and returns the node for 1.3 with remaining {99}.
            IEnumerable<Definition> collection = _roots;
            Definition result = null;
            // Starts at the full length so that a complete match leaves nothing remaining.
            int job = id.Length; // essentially the ending point.
            for (var i = 0; i < id.Length; i++)
            {
                var item = collection.Where(x => x.Value == id[i]).FirstOrDefault();
                // When the very first element matches no root, result stays null and the whole id
                // is returned as remaining.
                if (item == null)
                {
                    // found parpially
                    job = i;
                    break;
                }

                result = item;
                collection = result.Children;
            }
            
            var temporary = new List<uint>();
            for (int i = job; i < id.Length; i++)
            {
                temporary.Add(id[i]);
            }

            return new SearchResult(result, temporary.ToArray());
        }

        /// <summary>
        /// Unloads a module from this object tree.
        /// </summary>
        public void Unload(string name)
        {
            // Unknown names are ignored, so unloading twice is harmless.
            if (!_loadedModules.ContainsKey(name))
            {
                return;
            }

            // Clearing the resolved flag also clears it on every module that imports this one,
            // through IsResolved(bool).
            _loadedModules[name].IsResolved(false);

            // need recheck
            foreach (var item in _loadedModules.Keys)
            {
                // Only modules already assembled into _modules are pulled out of the tree and
                // queued for reassembly, including the named module itself; the named module is
                // then dropped from the pending set again.
                if (!_loadedModules[item].IsResolved() && _modules.ContainsKey(item))
                {
                    _modules.Remove(item);
                    foreach (var root in _roots)
                    {
                        root.Unload(item, this);
                    }

                    _pendingModules.Add(item, _loadedModules[item]);
                }
            }

            // The named module leaves both sets, so a later Validate that imports it records a
            // broken import.
            _loadedModules.Remove(name);
            _pendingModules.Remove(name);
        }

        /// <summary>
        /// Places every entity of an assembled module, in the module's entity order.
        /// </summary>
        private void Fix(Module module, ErrorRegistry errors)
        {
            foreach (var entity in module.Entities)
            {
                Fix(errors, entity);
            }
        }

        private void Fix(ErrorRegistry errors, IEntity entity)
        {
            // An entity already in the cache under its qualified name is skipped, which keeps
            // placement idempotent when a parent was fixed earlier through recursion.
            var fullName = entity.Qualify();
            if (_cache.ContainsKey(fullName))
            {
                return;
            }

            var id = entity.GetObjectIdentifier();
            // Searches for the parent path, all elements but the last. For an entity at 1.3.6.1.2
            // where only 1.3.6 exists, the search leaves {1} remaining, so the parent is placed
            // first and then searched again.
            var result = Search(id.Take(id.Length - 1).ToArray());
            if (result.GetRemaining().Count > 0)
            {
                Fix(errors, entity.Parent);
                result = Search(entity.Parent.GetObjectIdentifier());
                // If the parent still cannot be reached, the entity is dropped silently.
                if (result.GetRemaining().Count > 0)
                {
                    return;
                }
            }

            // A null definition means not even the first element matched a root, so there is
            // nowhere to attach the entity.
            if (result.Definition == null)
            {
                return;
            }

            // Flesh on the parent node creates the child for this entity; a null result means no
            // node was made and a warning is recorded instead.
            var node = result.Definition.Flesh(entity);
            if (node != null)
            {
                _cache.Add(fullName, node);
            }
            else
            {
                // Unnamed entities are described by their value and the parent's rendered form;
                // named ones by their name, parent name and parent module.
                if (entity.Name == null)
                {
                    errors.AddWarning(
                        WarningCategory.IgnoredEntity,
                        String.Format(
                            CultureInfo.CurrentCulture,
                            Properties.Resources.EntityIgnored_TypeAccessParent,
                            entity.Value,
                            result.Definition.Render()),
                        entity);
                }
                else
                {
                    errors.AddWarning(
                        WarningCategory.IgnoredEntity,
                        entity.Name + Properties.Resources.EntityIgnored_NamedParent + entity.Parent.Name +
                        Properties.Resources.EntityIgnored_NamedParent1 + entity.Parent.GetModuleName() + Properties.Resources.EntityIgnored_NamedParent2,
                        entity);
                }
            }
        }

        /// <summary>
        /// Performs an operation for complete refreshment synchronously.
        /// </summary>
        public void Refresh()
        {
            // step 0 - reset modules
            foreach (var pending in _pendingModules.Values)
            {
                // Every pending module starts from a clean state, so problems recorded in an
                // earlier Refresh are cleared before validation runs again.
                pending.IsValidated = false;
                pending.IsResolved(false);
            }

            // step 1 - validate
            foreach (var pending in _pendingModules.Values)
            {
                // Validation uses all loaded modules, not just pending ones, so a pending module
                // may import one already assembled.
                pending.Validate(_loadedModules, Collector);
            }

            // step 2 - assemble
            foreach (var pending in _pendingModules.Values)
            {
                // Valid() returns true when the module has at least one recorded problem, so
                // modules with problems are skipped here and reported in step 4.
                if (pending.Valid())
                {
                    continue;
                }

                var watch = new Stopwatch();
                watch.Start();
                // Assemble recursively assembles imported modules before this one, so parent nodes
                // defined elsewhere exist when Fix places entities.
                pending.Assemble(this, Collector);
                // Called with the container and a null module; the container's own module supplies
                // the key.
                Place(_modules, pending, null, false);
                watch.Stop();
                Collector.AddMessage(
                    MessageCategory.Assembled,
                    string.Format(CultureInfo.CurrentCulture, Properties.Resources.Milliseconds, pending.Inner.Name, watch.ElapsedMilliseconds),
                    fileName: pending.Inner.FileName);
            }

            // step 3 - clean up
            foreach (var item in _modules.Keys)
            {
                // Only modules that reached _modules leave the pending set; modules with problems
                // stay pending for the next Refresh.
                if (_pendingModules.ContainsKey(item))
                {
                    _pendingModules.Remove(item);
                }
            }

            // step 4 - record problems
            foreach (var red in _pendingModules.Values)
            {
                // Document reports nothing for a module without recorded problems.
                red.Document(Collector);
            }
        }

        private ObjectTreeModuleContainer Place(IDictionary<string, ObjectTreeModuleContainer> dict, ObjectTreeModuleContainer container, Module module, bool add)
        {
            // The key and module come from the container when one is given, otherwise from the
            // module argument.
            var key = container == null ? module.Name : container.Inner.Name;
            var value = container == null ? module : container.Inner;
            if (dict.ContainsKey(key))
            {
                // A module from the same file replaces the existing entry, and its _loadedModules
                // entry is removed so the caller can add the new container without a duplicate
                // key.
                if (dict[key].Inner.FileName == module.FileName)
                {
                    dict.Remove(key);
                    _loadedModules.Remove(key);
                }
                else
                {
                    // A same-named module from another file is reported as a duplicate and not
                    // placed; the null result tells Import not to record it as loaded.
                    dict[key].Resolve(value, Collector);
                    return null;
                }
            }

            var result = container ?? new ObjectTreeModuleContainer(module);
            dict.Add(key, result);
            return result;
        }

        /// <summary>
        /// Imports pending modules.
        /// </summary>
        /// <param name="modules">An <see cref="IEnumerable{TKey}"/> instance.</param>
        public void Import(IEnumerable<Module> modules)
        {
            if (modules == null)
            {
                throw new ArgumentNullException(nameof(modules));
            }

            foreach (var module in modules)
            {
                // A module already assembled from the same file is unloaded and reimported; one
                // from a different file is reported as a duplicate and skipped.
                if (_modules.ContainsKey(module.Name))
                {
                    // existing, override
                    var existing = _modules[module.Name];
                    if (existing.Inner.FileName == module.FileName)
                    {
                        // the same file!
                        Unload(module.Name);
                    }
                    else
                    {
                        existing.Resolve(module, Collector);
                        continue;
                    }
                }

                // New modules always go to the pending set; nothing reaches the tree until Refresh
                // runs.
                var result = Place(_pendingModules, null, module, true);
                if (result != null)
                {
                    _loadedModules.Add(module.Name, result);
                }
            }
        }

        /// <summary>
        /// Gets loaded modules. 
        /// </summary>
        public ICollection<Module> LoadedModules => _modules.Values.Select(item => item.Inner).ToList();

        /// <summary>
        /// Gets pending modules.
        /// </summary>
        public ICollection<Module> PendingModules => _pendingModules.Values.Select(item => item.Inner).ToList();

        /// <summary>
        /// Wraps one module with its validation results, its import links and whether it is
        /// assembled into the tree.
        /// </summary>
        [DebuggerDisplay("{Inner.Name}")]
        private sealed class ObjectTreeModuleContainer
        {
            /// <summary>
            /// Problem lists filled by Validate, turned into errors by Document and checked by
            /// Valid.
            /// </summary>
            private readonly List<Import> _brokenImports = new List<Import>();
            private readonly List<Symbol> _brokenSymbols = new List<Symbol>();
            private readonly List<Symbol> _forbiddenSymbols = new List<Symbol>();
            private readonly List<IEntity> _brokenEntities = new List<IEntity>();
            private readonly List<Tuple<TypeAssignment, NotResolvedException>> _brokenTypeAssignments = new List<Tuple<TypeAssignment, NotResolvedException>>();
            private readonly List<TrapTypeMacro> _brokenTrapTypeMacros = new List<TrapTypeMacro>();
            private readonly List<IEntity> _duplicateEntities = new List<IEntity>();
            private readonly List<TypeAssignment> _duplicateTypeAssignments = new List<TypeAssignment>();
            private readonly List<TrapTypeMacro> _duplicateTrapTypeNotificationMacros = new List<TrapTypeMacro>();
            private bool _isResolved;
            private bool _isValidated;
            /// <summary>
            /// Containers this module imports, filled during Validate; Assemble walks them first.
            /// </summary>
            private List<ObjectTreeModuleContainer> _imported;
            /// <summary>
            /// Containers that import this module; clearing this module's resolved flag is passed
            /// on to each of them.
            /// </summary>
            private List<ObjectTreeModuleContainer> _importing;
            /// <summary>
            /// Matches a name ending in "-V" and digits, case-insensitively, capturing the part
            /// before it, so a name such as "A-MIB-V2" gives "A-MIB".
            /// </summary>
            const string regex = @"^(?<short>.*)-V[0-9]+$";

            public ObjectTreeModuleContainer(Module module)
            {
                Inner = module;
                Reference(new List<ObjectTreeModuleContainer>());
                Referenced(new List<ObjectTreeModuleContainer>());
            }

            public Module Inner { get; private set; }

            /// <summary>
            /// Only records a duplicate-module error naming this module and the other module's
            /// file; this container is unchanged.
            /// </summary>
            public void Resolve(Module module, ErrorRegistry collector)
            {
                collector.AddError(ErrorCategory.DuplicateModule, Inner.Name + Properties.Resources.DuplicateModule + module.FileName, fileName: Inner.FileName);
            }

            private List<ObjectTreeModuleContainer> Reference()
            {
                return _imported;
            }

            private void Reference(List<ObjectTreeModuleContainer> imported)
            {
                _imported = imported;
            }

            private List<ObjectTreeModuleContainer> Referenced()
            {
                return _importing;
            }

            private void Referenced(List<ObjectTreeModuleContainer> importing)
            {
                _importing = importing;
            }

            internal bool Validate(IDictionary<string, ObjectTreeModuleContainer> loaded, ErrorRegistry collector)
            {
                // Validation runs once until IsValidated is reset to false, so a module imported
                // by several others is checked only once per Refresh.
                if (IsValidated)
                {
                    return Valid();
                }

                // The lookup scope starts with the module's own constructs and grows with each
                // imported symbol that is found.
                var constructs = new List<IConstruct>();
                constructs.AddRange(Inner.Constructs);

                foreach (var imported in Inner.Imports)
                {
                    // An import is broken when its module is not loaded, even under the short name
                    // without a version suffix.
                    var tempModule = Find(imported.ModuleName, loaded);
                    if (tempModule == null)
                    {
                        _brokenImports.Add(imported);
                        continue;
                    }

                    // A true result means the imported module has problems, so the import counts
                    // as broken and its symbols are not looked up.
                    if (tempModule.Validate(loaded, collector))
                    {
                        _brokenImports.Add(imported);
                        continue;
                    }

                    // Links are recorded in both directions: this module imports tempModule, and
                    // tempModule is imported by this one.
                    Reference().Add(tempModule);
                    tempModule.Referenced().Add(this);
                    foreach (var symbol in imported.Symbols)
                    {
                        // Symbols marked forbidden are collected as errors and never added to the
                        // scope.
                        if (symbol.Forbidden.Value)
                        {
                            _forbiddenSymbols.Add(symbol);
                            continue;
                        }

                        var construct = tempModule.Find(symbol.Name);
                        if (construct == null)
                        {
                            _brokenSymbols.Add(symbol);
                        }
                        else
                        {
                            constructs.Add(construct);
                        }
                    }
                }

                // Type assignments, entities, groups and traps are checked only when every import
                // and symbol resolved, since they may refer to imported names.
                if (_brokenImports.Count == 0 && _brokenSymbols.Count == 0 && _forbiddenSymbols.Count == 0)
                {
                    foreach (var assignment in Inner.TypeAssignments)
                    {
                        try
                        {
                            assignment.Validate(constructs);
                        }
                        catch (NotResolvedException ex)
                        {
                            // this cannot happen in integrated cases.
                            _brokenTypeAssignments.Add(new Tuple<TypeAssignment, NotResolvedException>(assignment, ex));
                            continue;
                        }

                        // Every assignment whose name occurs more than once is recorded, so two
                        // with the same name give two entries.
                        if (Inner.TypeAssignments.Count(item => item.Name == assignment.Name) > 1)
                        {
                            _duplicateTypeAssignments.Add(assignment);
                        }
                    }

                    foreach (var entity in Inner.Entities.ToList())
                    {
                        try
                        {
                            entity.Validate(constructs, collector);
                        }
                        catch (InvalidEntityException)
                        {
                            _brokenEntities.Add(entity);
                            continue;
                        }

                        // Object identity and object identifier macros may share a name and are
                        // not counted as duplicates.
                        if (!(entity is ObjectIdentityMacro) &&
                            !(entity is ObjectIdentifierMacro) &&
                            Inner.Entities.Count(item => item.Name == entity.Name) > 1)
                        {
                            _duplicateEntities.Add(entity);
                        }
                    }

                    // Groups and identifier definitors that validate are removed from the module's
                    // constructs; i-- keeps the index on the next construct after RemoveAt. Those
                    // that fail stay in place and are recorded as broken.
                    for (int i = 0; i < Inner.Constructs.Count; i++)
                    {
                        if (Inner.Constructs[i] is ObjectGroupMacro group)
                        {
                            try
                            {
                                group.Validate(constructs, collector);
                            }
                            catch (InvalidEntityException)
                            {
                                _brokenEntities.Add(group);
                                continue;
                            }

                            Inner.Constructs.RemoveAt(i--);
                            continue;
                        }

                        if (Inner.Constructs[i] is ObjectIdentifierMacro idf)
                        {
                            try
                            {
                                idf.Validate(constructs, collector);
                            }
                            catch (InvalidEntityException)
                            {
                                _brokenEntities.Add(idf);
                                continue;
                            }

                            Inner.Constructs.RemoveAt(i--);
                        }
                    }

                    foreach (var macro in Inner.Traps)
                    {
                        try
                        {
                            macro.Validate(constructs, collector);
                        }
                        catch (InvalidEntityException)
                        {
                            _brokenTrapTypeMacros.Add(macro);
                            continue;
                        }

                        // Traps are checked for duplicate names the same way as type assignments.
                        if (Inner.Traps.Count(item => item.Name == macro.Name) > 1)
                        {
                            _duplicateTrapTypeNotificationMacros.Add(macro);
                        }
                    }
                }

                // Set even when problems were found, so the stored result is returned on later
                // calls.
                IsValidated = true;
                return Valid();
            }

            private IConstruct Find(string symbolName)
            {
                // Imported symbols are matched by exact ordinal name, and object groups are never
                // returned as importable constructs.
                return Inner.Constructs.FirstOrDefault(item => string.CompareOrdinal(item.Name, symbolName) == 0 && !(item is ObjectGroupMacro));
            }

            internal bool IsValidated
            {
                private get
                {
                    return _isValidated;
                }

                // Setting true only marks the module; setting false clears the import, symbol,
                // entity, type-assignment and trap lists and both dependency lists so Validate can
                // start over.
                set
                {
                    _isValidated = value;
                    if (value)
                    {
                        return;
                    }

                    _brokenImports.Clear();
                    _brokenSymbols.Clear();
                    _forbiddenSymbols.Clear();
                    _brokenEntities.Clear();
                    _brokenTypeAssignments.Clear();
                    _duplicateEntities.Clear();
                    _duplicateTypeAssignments.Clear();
                    _brokenTrapTypeMacros.Clear();
                    _duplicateTrapTypeNotificationMacros.Clear();
                    Reference().Clear();
                    Referenced().Clear();
                }
            }

            public bool Valid()
            {
                // True when any of these problem lists holds an entry; Refresh skips such modules
                // and Document reports them.
                return _brokenImports.Count > 0 ||
                       _brokenSymbols.Count > 0 ||
                       _forbiddenSymbols.Count > 0 ||
                       _brokenEntities.Count > 0 ||
                       _brokenTypeAssignments.Count > 0 ||
                       _duplicateEntities.Count > 0 ||
                       _duplicateTypeAssignments.Count > 0 ||
                       _brokenTrapTypeMacros.Count > 0 ||
                       _duplicateTrapTypeNotificationMacros.Count > 0;
            }

            internal void Document(ErrorRegistry collector)
            {
                // Without a recorded problem there is nothing to report.
                if (!Valid())
                {
                    return;
                }

                foreach (var item in _brokenImports)
                {
                    collector.AddError(ErrorCategory.MissingDependency, Inner.Name + Properties.Resources.ShouldImport + item.ModuleName + Properties.Resources.Module, item);
                }

                foreach (var item in _brokenSymbols)
                {
                    collector.AddError(ErrorCategory.MissingImportedSymbol, Inner.Name + Properties.Resources.ShouldUse + item.Name +
                                                                            Properties.Resources.ImportedFrom + item.ModuleName +
                                                                            Properties.Resources.Module, item);
                }

                foreach (var item in _forbiddenSymbols)
                {
                    collector.AddError(ErrorCategory.ForbiddenImportedSymbol, Inner.Name + Properties.Resources.ShouldNotUse + item.Name +
                                                                            Properties.Resources.ImportedFromModule, item);
                }

                foreach (var item in _brokenTypeAssignments)
                {
                    collector.AddError(ErrorCategory.TypeExpansionFailed, Inner.Name + Properties.Resources.TypeAssignmentError + item.Item1.Name +
                                                                          Properties.Resources.CausedBy + item.Item2.BrokenType.Name +
                                                                          Properties.Resources.Parenthesis + item.Item2.FullMessage, item.Item1, item.Item2.BrokenType);
                }

                foreach (var item in _duplicateTypeAssignments)
                {
                    collector.AddError(ErrorCategory.DuplicateTypes, Inner.Name + Properties.Resources.Type + item.Name + Properties.Resources.DuplicateType, item);
                }

                foreach (var item in _duplicateEntities)
                {
                    collector.AddError(ErrorCategory.DuplicateEntities, Inner.Name + Properties.Resources.Entity + item.Name + Properties.Resources.DuplicateType, item);
                }

                foreach (var item in _duplicateTrapTypeNotificationMacros)
                {
                    collector.AddError(ErrorCategory.DuplicateEntities, Inner.Name + Properties.Resources.Entity + item.Name + Properties.Resources.DuplicateType, item);
                }
            }

            public void Assemble(ObjectTree objectTree, ErrorRegistry collector)
            {
                // An already resolved module returns at once, so a module imported by several
                // others is placed in the tree only once.
                if (IsResolved())
                {
                    return;
                }

                // Imported modules are assembled first, so their nodes exist before this module's
                // entities look for parents.
                foreach (var item in Reference())
                {
                    item.Assemble(objectTree, collector);
                }

                // Integrate only records warnings for entities the module creates implicitly;
                // placing them is left to Fix.
                Integrate(collector);
                var watch = new Stopwatch();
                watch.Start();
                objectTree.Fix(Inner, collector);
                watch.Stop();
                // Marks the module resolved, so Unload can later pass the flag on to modules
                // importing it.
                IsResolved(true);
            }

            private void Integrate(ErrorRegistry collector)
            {
                if (Inner.ExtraEntities.Count == 0)
                {
                    return;
                }

                foreach (var entity in Inner.ExtraEntities)
                {
                    collector.AddWarning(
                        WarningCategory.ImplicitNodeCreation,
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Properties.Resources.NodeImplicitlyCreated,
                            entity.Name,
                            entity.Value,
                            entity.Parent.Name,
                            Inner.Name),
                        entity);
                }
            }

            /// <summary>
            /// Exact names win; otherwise a name with a version suffix falls back to its short
            /// name, and anything else gives null.
            /// </summary>
            private static ObjectTreeModuleContainer Find(string moduleName, IDictionary<string, ObjectTreeModuleContainer> loaded)
            {
                if (loaded.ContainsKey(moduleName))
                {
                    return loaded[moduleName];
                }

                // parsing version
                var match = Regex.Match(moduleName, regex, RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    return null;
                }

                var lang = match.Groups["short"].Value;
                return !loaded.ContainsKey(lang) ? null : loaded[lang];
            }

            internal bool IsResolved()
            {
                return _isResolved;
            }

            /// <summary>
            /// Resolved state changes only on a real change. Clearing it spreads recursively to
            /// every importing module, and the equality check at the top ends the walk at modules
            /// already cleared.
            /// </summary>
            public void IsResolved(bool value)
            {
                if (_isResolved == value)
                {
                    return;
                }

                _isResolved = value;
                if (_isResolved)
                {
                    return;
                }

                foreach (var item in Referenced())
                {
                    item.IsResolved(false);
                }
            }
        }
    }
}
