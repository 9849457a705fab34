/*
 * Models a group of objects declared in a MIB module, with its name, module, status, description,
 * reference, member objects and source position. Assigning Values sets where the group sits in the
 * OID tree. The next-to-last component becomes a parent entity built by OidEntity.Create, and the
 * number of the last component becomes Value. Validate hands that same component list to Validator
 * with the known constructs and error registry, so Values should be assigned before validation
 * runs.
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
    /// Represents a group of objects.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class ObjectGroupMacro : ISmiType, IConstruct, IEntity, IValidatable
    {
        private string _description = string.Empty;

        private string _reference = string.Empty;

        /// <summary>
        /// Objects starts with the given value as its only member. The setter is private, so any
        /// further members are added through the list itself.
        /// </summary>
        internal ObjectGroupMacro(ISmiValue smiValue)
        {
            Objects = new List<ISmiValue> { smiValue };
        }

        #region Properties

        /// <summary>
        /// Status.
        /// </summary>
        public VerificationStatus Verified { get; set; }

        /// <summary>
        /// The value.
        /// </summary>
        [System.CLSCompliant(false)]
        public uint Value { get; set; }

        /// <summary>
        /// Object Identifier.
        /// </summary>
        [System.CLSCompliant(false)]
        [Obsolete("Please use GetObjectIdentifier method.")]
        public uint[] ObjectIdentifier { get; set; }

        /// <summary>
        /// The parent.
        /// </summary>
        [System.CLSCompliant(false)]
        public IEntity Parent { get; set; }

        public IdComponentList Values
        {
            get => _values;
            // Module is passed to OidEntity.Create here, so it should be set before Values. At
            // least two components are needed, because the parent comes from the second-to-last
            // one.
            set
            {
                _values = value;

                int valueCount = _values.IdComponents.Count;
                // Example: components a(1), b(4), c(7) give a parent named b with number 4 and
                // this group as its child, and the next step sets Value to 7.
                Parent = OidEntity.Create(this.Module, _values.IdComponents[valueCount - 2].Name, (uint)_values.IdComponents[valueCount - 2].Number, this);

                Value = (uint)_values.IdComponents[valueCount - 1].Number;
            }
        }
        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            Validator.Validate(this, Values, knownConstructs, registry);
        }

        public EntityStatus Status { get; set; }

        /// <summary>
        /// The descroption.
        /// </summary>
        public string Description { get => _description; internal set => _description = value; }

        /// <summary>
        /// The reference.
        /// </summary>
        public string Reference { get => _reference; internal set => _reference = value; }

        public string Name { get; set; }

        public string ModuleName { get; set; }

        private IdComponentList _values;

        public IList<ISmiValue> Objects { get; private set; }
        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        public Module Module { get; set; }

        #endregion Properties

        public void Append(StringBuilder typeName)
        {
        }
    }
}
