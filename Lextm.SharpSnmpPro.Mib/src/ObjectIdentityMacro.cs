/*
 * Models an object identity definition from a MIB module, placed in the OID tree through its
 * parent entity and Value number. Instances are built in one of two ways. Parsing assigns Values,
 * which derives Parent and Value from its last two components. The full constructor takes the
 * module name, name, parent and number directly and can lock Module against later assignment.
 * IsSatisfiedBy accepts only object identifier data, and Validate passes the component list to
 * Validator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib.Analysis;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Represents an object identifier value.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class ObjectIdentityMacro : IEntity, IConstruct, IValidatable, ISatisfiableType, ISmiType
    {
        #region Properties

        /// <summary>
        /// Status.
        /// </summary>
        public VerificationStatus Verified { get; set; }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description { get => _description; internal set => _description = value; }

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference { get => _reference; internal set => _reference = value; }

        /// <summary>
        /// Status.
        /// </summary>
        public EntityStatus Status { get; set; }

        private string _description = string.Empty;

        private string _reference = string.Empty;

        public ObjectIdentityMacro()
        {
        }

        /// <summary>
        /// Sets only status and description; name, module and OID placement are left for later
        /// assignment.
        /// </summary>
        public ObjectIdentityMacro(EntityStatus status, string description)
        {
            Description = description;
            Status = status;
        }

        [CLSCompliant(false)]
        public ObjectIdentityMacro(string moduleName, string name, IEntity parent, uint value, bool lockModule = false)
        {
            ModuleName = moduleName;
            Name = name;
            Value = value;
            Parent = parent;
            LockModule = lockModule;
        }


        /// <summary>
        /// The value.
        /// </summary>
        [CLSCompliant(false)]
        public uint Value { get; set; }

        /// <summary>
        /// The object identifier.
        /// </summary>
        [Obsolete("Please use GetObjectIdentifier method.")]
        [CLSCompliant(false)]
        public uint[] ObjectIdentifier { get; set; }

        /// <summary>
        /// The parent.
        /// </summary>
        [CLSCompliant(false)]
        public IEntity Parent { get; set; }

        private IdComponentList _value;
        public IdComponentList Values
        {
            get => _value;
            // Requires at least two components and should follow the Module assignment, since
            // Module is handed to OidEntity.Create. For example, a(1), b(4), c(9) gives a parent b
            // numbered 4 and Value 9.
            set
            {
                _value = value;

                int valueCount = _value.IdComponents.Count;
                Parent = OidEntity.Create(this.Module, _value.IdComponents[valueCount - 2].Name, (uint)_value.IdComponents[valueCount - 2].Number, this);

                Value = (uint)_value.IdComponents[valueCount - 1].Number;
            }
        }
        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            Validator.Validate(this, Values, knownConstructs, registry);
        }

        public bool IsSatisfiedBy(ISnmpData data)
        {
            // Compares only the SNMP type code, not the identifier's contents.
            return data.TypeCode == SnmpType.ObjectIdentifier;
        }

        public string Name { get; set; }

        public string ModuleName { get; set; }

        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        private Module _module;

        public Module Module
        {
            get => _module;
            set
            {
                // Locked instances drop the assignment silently rather than throwing.
                if (LockModule)
                {
                    return;
                }
                _module = value;
            }
        }

        private bool LockModule { get; set; }

        #endregion Properties

        public void Append(StringBuilder typeName)
        {
        }
    }
}
