/*
 * Collects what is parsed from one MIB module: its name, imports, exports, constructs, entities
 * and traps. Definitions enter through Add, which records every construct, keeps type assignments
 * apart, and turns other assignments into traps or entities. For an entity whose value has one
 * element it also creates a parent node and records it as a construct. Setting Name or Imports
 * stamps this module onto the items already held, so items added afterwards are not updated by
 * those setters.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class Module
    {
        private bool _allExported;
        private string _fileName;
        private Exports _exports;
        private IList<Import> _imports;
        private List<IEntity> _objects;
        private string _name;
        private IList<IConstruct> _constructs;
        private IList<IEntity> _entities;
        private IList<TrapTypeMacro> _traps;

        /// <summary>
        /// The name of the module.
        /// </summary>
        /// <remarks>This is the only required part of MODULE-IDENTITY.</remarks>
        public string Name
        {
            get
            {
                return 
                _name;
            }
            set
            {
               
                // Reassigns Module on every construct and entity held right now; the constructor
                // creates both lists first, so this loop never meets a null list.
                _name = value;
                foreach (IConstruct item in _constructs)
                {
                    item.Module = this;
                }

                foreach (IEntity item in _entities)
                {
                    item.Module = this;
                }
            }
        }

        /// <summary>
        /// Exports all the entities.
        /// </summary>
        /// <remarks>This means all the definitions could be imported in other modules.</remarks>
        public bool AllExported
        {
            get
            {
                return 
                _allExported;
            }
            set
            {
                
                _allExported = value;
            }
        }

        /// <summary>
        /// File name.
        /// </summary>
        /// <remarks>For internal use only.</remarks>
        public string FileName
        {
            get
            {
                return 
                _fileName;
            }
            set
            {
                
                _fileName = value;
            }
        }

        /// <summary>
        /// Exports definition.
        /// </summary>
        public Exports Exports
        {
            // Created on first read, so a fresh module never returns null here.
            get { return 
                _exports ?? (_exports = new Exports());
            }
            set
            {
                
                _exports = value;
            }
        }


        /// <summary>
        /// Filled by Add with type assignments, which are also kept in Constructs but are never
        /// turned into entities.
        /// </summary>
        internal readonly List<TypeAssignment> TypeAssignments = new List<TypeAssignment>();

        internal readonly List<IEntity> ExtraEntities = new List<IEntity>();

        /// <summary>
        /// Construct the instance.
        /// </summary>
        public Module()
        {
            // These lists must exist before Name is set, because its setter walks Constructs and
            // Entities.
            Entities = new List<IEntity>();
            Constructs = new List<IConstruct>();
            Traps = new List<TrapTypeMacro>();
        }

        public IList<Import> Imports
        {
            get { return 
                _imports ?? (_imports = new List<Import>());
            }
            set
            {
                
                // Each import in the new list is claimed by this module; assigning null makes this
                // loop throw.
                _imports = value;
                foreach (var item in _imports)
                {
                    item.Module = this;
                }
            }
        }

        public IList<IConstruct> Constructs
        {
            get 
            { return 
                _constructs; 
            }
            private set
            {
                
                _constructs = value;
            }
        }

        [System.CLSCompliant(false)]
        public IList<IEntity> Entities
        {
            get
            { return 
                _entities; 
            }
            private set
            {
                
                _entities = value;
            }
        }

        public IList<TrapTypeMacro> Traps
        {
            get 
            { return 
                _traps; 
            }
            private set
            {
                
                _traps = value;
            }
        }

        /// <summary>
        /// Gets the objects.
        /// </summary>
        /// <value>The objects.</value>
        [System.CLSCompliant(false)]
        public IList<IEntity> Objects
        {
			get
			{
				// Built from the ObjectTypeMacro entries of Entities on first read and then
				// reused, so entities added later do not appear here.
				return 
				_objects ?? (_objects = Entities.OfType<ObjectTypeMacro>().OfType<IEntity>().ToList());
			}
        }

        internal void Add(IConstruct construct)
        {
            // Every construct is recorded first, so constructs that match no branch below still
            // end up in Constructs.
            AddConstruct(construct);
            TypeAssignment typeAssignment = construct as TypeAssignment;
            if (typeAssignment != null)
            {
                TypeAssignments.Add(typeAssignment);
                return;
            }

            // Constructs that are not OidAssignment ones are only recorded, with no entity or trap
            // made from them.
            OidAssignment assignment = construct as OidAssignment;
            if (assignment == null)
            {
                return;
            }

            IEntity entity = assignment.TypeInName as IEntity;
            if (entity == null)
            {
                TrapTypeMacro trap = assignment.TypeInName as TrapTypeMacro;
                if (trap == null)
                {
                    return;
                }

                // A trap keeps any module it already has; otherwise it takes the assignment's
                // Module or, failing that, this one.
                if (trap.Module == null)
                {
                    trap.Module = assignment.Module ?? this;
                }
                trap.Name = assignment.Name;
                trap.Line = assignment.Line;
                trap.CharPositionInLine = assignment.CharPositionInLine;
                Traps.Add(trap);
                return;
            }

            entity.Name = assignment.Name;
            SequenceValue sequence = assignment.Value as SequenceValue;
            // A single-element value such as { parent 3 } makes the element's name a parent node
            // created with arc 0 and the number this entity's own arc.
            if (sequence != null && sequence.Values.Count == 1)
            {
                NumberLiteralValue number = sequence.Values[0].Value as NumberLiteralValue;
                if (number == null)
                {
                    // A non-literal element is cast to NamedBit and its Number is used; any other
                    // kind throws InvalidCastException.
                    NamedBit bit = (NamedBit)sequence.Values[0].Value;
                    entity.Value = (uint)bit.Number;
                    entity.Parent = OidEntity.Create(this, sequence.Values[0].Name, 0u, entity);
                    AddConstruct(entity.Parent);
                    entity.Line = assignment.Line;
                    entity.CharPositionInLine = assignment.CharPositionInLine;
                    Entities.Add(entity);
                    return;
                }

                // A literal with no number leaves the entity named but not added to Entities.
                if (!number.Value.HasValue)
                {
                    return;
                }

                entity.Value = (uint)number.Value.Value;
                entity.Parent = OidEntity.Create(this, sequence.Values[0].Name, 0u, entity);
                AddConstruct(entity.Parent);
                entity.Line = assignment.Line;
                entity.CharPositionInLine = assignment.CharPositionInLine;
                Entities.Add(entity);
                return;
            }

            IdComponentList components = assignment.Value as IdComponentList;
            if (components == null)
            {
                return;
            }

            // With one id component the parent name joins the defined value's module and name with
            // a fixed separator, and the component number becomes the entity's arc.
            if (components.IdComponents.Count == 1)
            {
                entity.Line = assignment.Line;
                entity.CharPositionInLine = assignment.CharPositionInLine;
                entity.Module = this;
                entity.Value = (uint)components.IdComponents[0].Number;
                entity.Parent = OidEntity.Create(this, components.DefinedValue.Module + d.fv.행() + components.DefinedValue.Value, 0u, entity);
                AddConstruct(entity.Parent);
                Entities.Add(entity);
                return;
            }

            // After the single-component case, this only rejects an empty component list.
            if (components.IdComponents.Count < 2)
            {
                throw new InvalidOperationException();
            }

            // With two or more components the entity receives the whole list; no parent node is
            // created or recorded by this method in that case.
            entity.Line = assignment.Line;
            entity.CharPositionInLine = assignment.CharPositionInLine;
            entity.Module = this;
            IdComponentList values = assignment.Value as IdComponentList;
            entity.Values = values;
            Entities.Add(entity);
        }

        private void AddConstruct(IConstruct construct)
        {
            OidEntity node = construct as OidEntity;
            // Duplicates are skipped only for OidEntity nodes, judged by the list's equality check, so
            // a parent shared by several entities is stored once; other constructs are added every
            // time.
            if (node != null && Constructs.Contains(construct))
            {
                return;
            }
            Constructs.Add(construct);
        }
    }
}
