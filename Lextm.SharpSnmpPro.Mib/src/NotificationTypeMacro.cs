/*
 * Holds a notification type together with the objects it names. Objects keeps the raw references
 * as parsed, and Validate turns them into typed entities in Variables, but only after the shared
 * Validator has marked this notification Verified. Each object must be a DefinedValue whose text
 * matches a known construct name, and the first match is converted by Validator.GetTypedObject.
 * Setting Module pushes the same module onto every entity already in Variables.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Reference: RFC 2578, 7.10. Definition of NOTIFICATION-TYPE.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class NotificationTypeMacro : ISmiType, IEntity
    {
        private VerificationStatus verified;
        private Module module;
        private IdComponentList values;

        public VerificationStatus Verified
        {
            get { return verified; }
            set { verified = value; }
        }

        internal IList<ISmiValue> Objects { get; set; }

        [CLSCompliant(false)]
        public List<IEntity> Variables
        {
            get;
            private set;
        }

        public EntityStatus Status { get; set; }

        public string Description { get; internal set; } = string.Empty;

        public string Reference { get; internal set; } = string.Empty;

        public NotificationTypeMacro()
        {
            Objects = new List<ISmiValue>();
            Variables = new List<IEntity>();
        }

        [CLSCompliant(false)]
        public uint Value { get; set; }

        [CLSCompliant(false)]
        [Obsolete("Please use GetObjectIdentifier method.")]
        public uint[] ObjectIdentifier { get; set; }

        [CLSCompliant(false)]
        public IEntity Parent { get; set; }

        public IdComponentList Values
        {
            get { return values; }
            set
            {
                values = value;
                var count = values.IdComponents.Count;
                Parent = OidEntity.Create(Module, values.IdComponents[count - 2].Name, (uint)values.IdComponents[count - 2].Number, this);
                Value = (uint)values.IdComponents[count - 1].Number;
            }
        }

        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            Validator.Validate(this, Values, knownConstructs, registry);
            // If the identifier check left this notification unverified, no object is resolved and
            // Variables stays as it was.
            if (Verified != VerificationStatus.Verified)
            {
                return;
            }

            foreach (var item in Objects)
            {
                // Anything other than a defined reference is recorded as an error and stops
                // validation by throwing. Entries resolved before it stay in Variables.
                if (!(item is DefinedValue value))
                {
                    registry.AddError(ErrorCategory.MissingVariable, Strings.MacroTypeNameIsMissing + Name,
                        this);
                    throw new InvalidEntityException();
                }

                // Names must match exactly, so a difference in case finds nothing. When several
                // constructs share the name, only the first in the collection's order is used.
                var constructs = knownConstructs.Where(c => string.Equals(c.Name, value.Value)).ToList();
                if (constructs.Count == 0)
                {
                    registry.AddError(ErrorCategory.MissingVariable, Strings.VariableIsMissing + value.Value + Strings.InNotification + Name, this);
                    throw new InvalidEntityException();
                }

                // Variables is not cleared at the start of Validate, so every verified run appends
                // the resolved entities again.
                Variables.Add(Validator.GetEntity(constructs[0], true));
            }
        }

        public string Name { get; set; }

        public string ModuleName { get; set; }

        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        public Module Module
        {
            get { return module; }
            set
            {
                module = value;
                // Each entity is cast to IConstruct. Entities added after this assignment do not
                // get the module from this setter.
                foreach (IConstruct item in Variables)
                {
                    item.Module = value;
                }
            }
        }

        public void Append(StringBuilder typeName)
        {
            typeName.Append(Name);
        }
    }
}
