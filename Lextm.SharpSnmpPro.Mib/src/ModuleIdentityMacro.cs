/*
 * Holds the parsed clauses of a module identity definition and its place in the object tree.
 * Module must be assigned before Values, because the Values setter calls Module.GetKnownConstruct
 * to resolve the second-to-last identifier component into Parent and takes the last component's
 * number as Value. Validate checks Values against the known constructs through the shared
 * Validator. It then has every revision check itself against the module's file name, with all
 * errors going into one ErrorRegistry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class ModuleIdentityMacro : ISmiType
    {
        private VerificationStatus verified;
        private Categories categories;
        private string lastUpdate;
        private string organization;
        private string contactInfo;
        private IList<Revision> revisions;
        /// <summary>
        /// Starts as an empty string rather than null, and only code inside the assembly can
        /// replace it.
        /// </summary>
        private string description = string.Empty;
        /// <summary>
        /// Readonly and never assigned by the constructor, so Reference always reads as an empty
        /// string.
        /// </summary>
        private readonly string reference = string.Empty;
        /// <summary>
        /// Also never assigned, so Status always returns the default EntityStatus value.
        /// </summary>
        private readonly EntityStatus status;
        private uint value;
        private uint[] objectIdentifier;
        private IEntity parent;
        private IdComponentList values;
        private string name;
        private string moduleName;
        private int line;
        private int charPositionInLine;
        private Module module;

        public VerificationStatus Verified
        {
            get { return verified; }
            set { verified = value; }
        }

        public Categories Categories
        {
            get { return categories; }
            set { categories = value; }
        }

        public string LastUpdate
        {
            get { return lastUpdate; }
            set { lastUpdate = value; }
        }

        public string Organization
        {
            get { return organization; }
            set { organization = value; }
        }

        public string ContactInfo
        {
            get { return contactInfo; }
            set { contactInfo = value; }
        }

        public IList<Revision> Revisions
        {
            get { return revisions; }
            set { revisions = value; }
        }

        public string Description
        {
            get { return description; }
            internal set { description = value; }
        }

        public string Reference
        {
            get { return reference; }
        }

        public EntityStatus Status
        {
            get { return status; }
        }

        public ModuleIdentityMacro()
        {
            // An empty list lets Validate iterate revisions even when none were added; assigning
            // null later would make that loop throw.
            Revisions = new List<Revision>();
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
            // Needs at least two components and a non-null Module. For components ending in
            // "enterprises(1), example(42)", the name "enterprises" with number 1 is looked up as
            // the parent, with this object passed along, and Value becomes 42.
            set
            {
                values = value;
                var count = values.IdComponents.Count;
                Parent = Module.GetKnownConstruct(values.IdComponents[count - 2].Name, (uint)values.IdComponents[count - 2].Number, this);
                Value = (uint)values.IdComponents[count - 1].Number;
            }
        }

        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            // Identifier components are checked before any revision is looked at.
            Validator.Validate(this, Values, knownConstructs, registry);
            foreach (var item in Revisions)
            {
                // Each revision reports into the same registry under the owning module's file
                // name, so Module must be set here as well.
                item.Validate(registry, Module.FileName);
            }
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
