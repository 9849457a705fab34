/*
 * An OBJECT-TYPE definition, written from its uses: a node of the object tree with a syntax that
 * is resolved against the known constructs when validated.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    [DebuggerDisplay("{Name}")]
    public class ObjectTypeMacro : ISmiType, IEntity
    {
        private IdComponentList _values;

        public string Name { get; set; }

        public int Line { get; set; }

        public int CharPositionInLine { get; set; }

        public Module Module { get; set; }

        public VerificationStatus Verified { get; set; }

        public string Description { get; internal set; } = string.Empty;

        [CLSCompliant(false)]
        public uint Value { get; set; }

        [CLSCompliant(false)]
        [Obsolete("Please use GetObjectIdentifier method.")]
        public uint[] ObjectIdentifier { get; set; }

        [CLSCompliant(false)]
        public IEntity Parent { get; set; }

        public IdComponentList Values
        {
            get => _values;
            set
            {
                _values = value;
                int count = _values.IdComponents.Count;
                Parent = OidEntity.Create(Module, _values.IdComponents[count - 2].Name, (uint)_values.IdComponents[count - 2].Number, this);
                Value = (uint)_values.IdComponents[count - 1].Number;
            }
        }

        /// <summary>
        /// The SYNTAX clause as written.
        /// </summary>
        public ISmiType Syntax { get; set; }

        /// <summary>
        /// The SYNTAX clause resolved against the known constructs; set by Validate.
        /// </summary>
        public ISmiType ResolvedSyntax { get; private set; }

        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            Validator.Validate(this, Values, knownConstructs, registry);
            ResolvedSyntax = Syntax.핓(knownConstructs, false);
        }

        public void Append(StringBuilder typeName)
        {
            Syntax?.Append(typeName);
        }
    }
}
