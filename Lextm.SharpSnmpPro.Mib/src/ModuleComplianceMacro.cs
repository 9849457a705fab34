/*
 * Models a MODULE-COMPLIANCE definition: status, description, optional reference, verification
 * state, the module compliances it lists, and its place in the object tree. That place comes from
 * Values, whose setter builds Parent from the second-to-last id component and Value from the last.
 * The parent node is created with the Module held at that moment, so Module needs setting before
 * Values. Validate passes this macro, its Values and the registry to 핓.핢.핓, and Append adds no
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class ModuleComplianceMacro : ISmiType, IConstruct, IEntity, IValidatable
    {
        /// <summary>
        /// Starts as an empty string, so a definition without REFERENCE never reads as null.
        /// </summary>
        private string _reference = string.Empty;
        private VerificationStatus _verified;
        private EntityStatus _status;
        /// <summary>
        /// Set only by the constructor and never changed afterwards.
        /// </summary>
        private readonly string _description;
        private IList<ModuleCompliance> _modules;
        private uint _value;
        private uint[] _objectIdentifier;
        private IEntity _parent;
        private IdComponentList _values;
        private string _name;
        private string _moduleName;
        private int _line;
        private int _charPositionInLine;
        private Module _module;
        public VerificationStatus Verified
        {
            get
            {
                return 
                _verified;
            }
            set
            {
                
                _verified = value;
            }
        }

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <remarks>Maps to STATUS</remarks>
        public EntityStatus Status
        {
            get
            {
                return 
                _status;
            }
            set
            {
                
                _status = value;
            }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <remarks>Maps to DESCRIPTION</remarks>
        public string Description
        {
            get
            {
                return 
                _description;
            }
        }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <remarks>Maps to REFERENCE</remarks>
        public string Reference
        {
            get
            {
                return 
                _reference;
            }
            internal set
            {
                
                _reference = value;
            }
        }

        /// <summary>
        /// Gets the modules.
        /// </summary>
        /// <remarks>Maps to MODULE</remarks>
        public IList<ModuleCompliance> Modules
        {
            get
            {
                return 
                _modules;
            }
            set
            {
                
                _modules = value;
            }
        }

        public ModuleComplianceMacro(EntityStatus status, string description)
        {
            // Modules starts empty so items can be added at once; a null description is rejected
            // with ArgumentNullException.
            Modules = new List<ModuleCompliance>();
            this.Status = status;
            _description = description ?? throw new System.ArgumentNullException(d.fv.픭픬());
        }

        [CLSCompliant(false)]
        public uint Value
        {
            get
            {
                return 
                _value;
            }
            set
            {
                
                _value = value;
            }
        }

        [CLSCompliant(false)]
        [Obsolete("Please use GetObjectIdentifier method.")]
        public uint[] ObjectIdentifier
        {
            get
            {
                return 
                _objectIdentifier;
            }
            set
            {
                
                _objectIdentifier = value;
            }
        }

        [CLSCompliant(false)]
        public IEntity Parent
        {
            get
            {
                return 
                _parent;
            }
            set
            {
                
                _parent = value;
            }
        }

        public IdComponentList Values
        {
            get
            {
                return 
                _values;
            }
            set
            {
                
                _values = value;
                // The list needs at least two components or the indexing throws; a null list
                // throws as well.
                int count = _values.IdComponents.Count;
                // For components [a(1), b(5), c(3)], count is 3, so the parent is built from b
                // with arc 5 and Value becomes 3.
                Parent = global::핈.핈핟.핓(Module, _values.IdComponents[count - 2].Name, (uint)_values.IdComponents[count - 2].Number, this);
                Value = (uint)_values.IdComponents[count - 1].Number;
            }
        }

        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            global::핓.핢.핓(this, Values, knownConstructs, registry);
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                
                _name = value;
            }
        }
        
        /// <summary>
        /// Stored separately from Module; nothing here keeps the two in agreement.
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
            }
        }

        public int Line
        {
            get
            {
                return 
                _line;
            }
            set
            {
                
                _line = value;
            }
        }

        public int CharPositionInLine
        {
            get
            {
                return 
                _charPositionInLine;
            }
            set
            {
                
                _charPositionInLine = value;
            }
        }

        public Module Module
        {
            get
            {
                return 
                _module;
            }
            set
            {
                
                _module = value;
            }
        }

        public void Append(StringBuilder typeName)
        {
        }
    }
}
