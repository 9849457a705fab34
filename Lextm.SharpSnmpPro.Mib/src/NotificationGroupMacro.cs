/*
 * Holds the parsed parts of a notification group: the notification values it lists, its status,
 * description, reference and position in the object tree. Module must be set before Values,
 * because the Values setter resolves the second-to-last identifier component through
 * OidEntity.Create into Parent and takes the last component's number as Value. Validate
 * checks only those identifier components; the notification entries are not resolved here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class NotificationGroupMacro : ISmiType, IEntity
    {
        private VerificationStatus verified;
        private EntityStatus status;
        private uint value;
        private uint[] objectIdentifier;
        private IEntity parent;
        private IdComponentList values;
        private string name;
        private string moduleName;
        private IList<ISmiValue> notifications;
        private int line;
        private int charPositionInLine;
        private Module module;
        /// <summary>
        /// Description and Reference start as empty strings rather than null, and only code inside
        /// the assembly can replace them.
        /// </summary>
        private string description = string.Empty;
        private string reference = string.Empty;

        /// <summary>
        /// The list starts with the single value passed in, even if it is null. Further entries can
        /// be added through the returned list, since only the property assignment is private.
        /// </summary>
        public NotificationGroupMacro(ISmiValue value)
        {
            Notifications = new List<ISmiValue>() { value };
        }

        /// <summary>
        /// Verification status.
        /// </summary>
        public VerificationStatus Verified
        {
            get { return verified; }
            set { verified = value; }
        }

        /// <summary>
        /// Entity status.
        /// </summary>
        public EntityStatus Status
        {
            get { return status; }
            set { status = value; }
        }

        /// <summary>
        /// Description.
        /// </summary>
        public string Description
        {
            get { return description; }
            internal set { description = value; }
        }

        /// <summary>
        /// Reference.
        /// </summary>
        public string Reference
        {
            get { return reference; }
            internal set { reference = value; }
        }

        [CLSCompliant(false)]
        public uint Value
        {
            get { return value; }
            set { this.value = value; }
        }

        [CLSCompliant(false)]
        [Obsolete("Please use GetObjectIdentifier method.")]
        public uint[] ObjectIdentifier
        {
            get { return objectIdentifier; }
            set { objectIdentifier = value; }
        }


        [CLSCompliant(false)]
        public IEntity Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        public IdComponentList Values
        {
            get { return values; }
            // Needs at least two components. For components ending in "group(3), example(7)", the
            // name "group" with number 3 is looked up as the parent, with this object passed
            // along, and Value becomes 7.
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
            // Errors from the identifier check go into the registry passed in, and nothing else is
            // checked.
            Validator.Validate(this, Values, knownConstructs, registry);
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ModuleName
        {
            get { return moduleName; }
            set { moduleName = value; }
        }

        public IList<ISmiValue> Notifications
        {
            get { return notifications; }
            private set { notifications = value; }
        }

        public int Line
        {
            get { return line; }
            set { line = value; }
        }

        public int CharPositionInLine
        {
            get { return charPositionInLine; }
            set { charPositionInLine = value; }
        }

        public Module Module
        {
            get { return module; }
            set { module = value; }
        }

        public void Append(StringBuilder typeName)
        {

        }
    }
}
