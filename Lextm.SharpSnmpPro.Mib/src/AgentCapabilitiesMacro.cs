using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib.Properties;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// AGENT-CAPABILITIES macro.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class AgentCapabilitiesMacro : ISmiType, IEntity, IValidatable
    {
        private VerificationStatus _verified;
        private EntityStatus _status;

        /// <summary>
        /// Creates a <see cref="AgentCapabilitiesMacro"/> class.
        /// </summary>
        /// <param name="productRelease">Product Release</param>
        public AgentCapabilitiesMacro(string productRelease)
        {
            Modules = new List<AgentCapabilitiesModule>();
        }
        
        /// <summary>
        /// Verification status
        /// </summary>
        public VerificationStatus Verified
        {
            get
            {
                return _verified;
            }

            set
            {
                _verified = value;
            }
        }

        /// <summary>
        /// Current or obsolete.
        /// </summary>
        public EntityStatus Status
        {
            get
            {
                return _status;
            }

            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// Text desription of this [macro] construct.
        /// </summary>
        public string Description { get; internal set; } = string.Empty;

        /// <summary>
        /// Text reference to an item of interest outside this <see cref="Module"/>.
        /// </summary>
        public string Reference { get; internal set; } = string.Empty;

        /// <summary>
        /// MODULE clauses
        /// </summary>
        public IList<AgentCapabilitiesModule> Modules { get; set; }

        /// <summary>
        /// Numeric value assigned to the value.
        /// </summary>
        [CLSCompliant(false)]
        public uint Value { get; set; }
        
        /// <summary>
        /// ObjectIdentifier of object.
        /// </summary>
        [CLSCompliant(false)]
        [Obsolete("Please use GetObjectIdentifier method.")]
        public uint[] ObjectIdentifier { get; set; }

        /// <summary>
        /// Parent.
        /// </summary>
        [CLSCompliant(false)]
        public IEntity Parent { get; set; }

        /// <summary>
        /// OBJECT IDENTIFIER (from a DIFFERENT module)
        /// </summary>
        public IdComponentList Values 
        { 
            get
            {
                return _values;
            }

            set
            {
                _values = value;
                int size = _values.IdComponents.Count;
                Parent = OidEntity.Create(Module, _values.IdComponents[size - 2].Name, (uint)_values.IdComponents[size - 2].Number, this);
                Value = (uint)_values.IdComponents[size - 1].Number;
            }
        }

        private IdComponentList _values;

        /// <summary>
        /// Name of this [macro] construct.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Name of this type.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="knownConstructs">Known contructs.</param>
        /// <param name="registry">Error registry.</param>
        public void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry)
        {
            Validator.Validate(this, Values, knownConstructs, registry);
        }

        /// <summary>
        /// Line number in the module.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// The module where it is defined.
        /// </summary>
        public Module Module { get; set; }

        /// <summary>
        /// Appends its name to the <see cref="StringBuilder"/> input.
        /// </summary>
        /// <param name="typeName">The string to be appended.</param>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
