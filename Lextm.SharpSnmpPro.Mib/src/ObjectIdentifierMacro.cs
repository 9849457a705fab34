/*
 * Models an object identifier assignment from a MIB module and builds the chain of ancestor
 * entities its component list implies. The Values setter creates a parent of the same type holding
 * every component but the last. That parent's own Values assignment repeats the process one level
 * up until a single component remains. The root's parent then comes from OidEntity.Create using
 * the list's defined value. Every parent built this way is added to the module's constructs.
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
    public class ObjectIdentifierMacro : IEntity, IConstruct, IValidatable, ISatisfiableType, ISmiType
    {
        #region Properties

        /// <summary>
        /// Status.
        /// </summary>
        public VerificationStatus Verified { get; set; }

        private IdComponentList _value;

        public IdComponentList Values
        {
            get => _value;
            set
            {
                _value = value;
                int valueCount = _value.IdComponents.Count;
                // With more than one component the parent is another macro of this type, and
                // assigning its Values below recurses, so each shorter prefix yields one ancestor.
                if (valueCount > 1)
                {
                    // Line, position and Module are copied from this instance, so they should be
                    // set before Values. Module must also be non-null, because it is used after
                    // the branch.
                    Parent = new ObjectIdentifierMacro();
                    Parent.Line = Line;
                    Parent.CharPositionInLine = CharPositionInLine;
                    Parent.Module = Module;
                    Parent.Name = _value.IdComponents[valueCount - 2].Name;
                    var parentValue = new IdComponentList();
                    parentValue.DefinedValue = _value.DefinedValue;
                    for (int i = 0; i < valueCount - 1; i++)
                    {
                        parentValue.Add(_value.IdComponents[i]);
                    }
                    Parent.Values = parentValue;
                }
                else
                {
                    // A single remaining component ends the recursion. The parent is named by the
                    // defined value's Value, or null when there is no defined value, and gets
                    // number 0.
                    Parent = OidEntity.Create(Module, _value.DefinedValue?.Value, 0, this);
                }
                Module.Constructs.Add(Parent);
                // Example: a(1), b(3), c(6) gives Value 6 and a parent b with Value 3, whose own
                // parent is a with Value 1, whose parent comes from the defined value. All three
                // parents are added to Module.Constructs.
                Value = (uint)_value.IdComponents[valueCount - 1].Number;
            }
        }

        private string _description = string.Empty;

        private string _reference = string.Empty;

        [CLSCompliant(false)]
        public uint Value { get; set; }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description
        {
            get => _description;
            set => _description = value;
        }

        /// <summary>
        /// Status.
        /// </summary>
        public EntityStatus Status { get; set; }

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference
        {
            get => _reference;
            set => _reference = value;
        }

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

        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            Validator.Validate(this, Values, knownConstructs, registry);
        }

        public void Append(StringBuilder typeName)
        {
        }

        /// <summary>
        /// Always reports false, whatever data is given.
        /// </summary>
        public bool IsSatisfiedBy(ISnmpData data)
        {
            return false;
        }

        public string Name { get; set; }

        public string ModuleName { get; set; }

        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        public Module Module { get; set; }

        #endregion Properties
    }
}
