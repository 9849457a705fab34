/*
 * Resolves an AUGMENTS clause during validation. The stored value is looked up by name among the
 * known constructs, must be an OBJECT-TYPE, and becomes Type once that macro has itself been
 * validated. A name that is unresolved or of the wrong kind logs an error against the parent and
 * throws. A base syntax that is not a SEQUENCE only logs a warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Augment string.
    /// </summary>
    public class Augments
    {
        /// <summary>
        /// Resolved type.
        /// </summary>
        public ObjectTypeMacro Type { get; internal set; }

        private ISmiValue _value;

        internal ISmiValue Value
        {
            get => _value;
            set => _value = value;
        }

        internal void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry, IEntity parent)
        {
            // Value must hold a DefinedValue before Validate is called; the first known construct
            // whose Name equals its text is taken.
            var definedValue = (DefinedValue)Value;
            var construct = knownConstructs.FirstOrDefault(p => p.Name == definedValue.Value);
            if (construct == null)
            {
                registry.AddError(ErrorCategory.MissingIndex, 
                                  "Construct " + definedValue.Value + " is not resolved yet.",
                                  parent);
                throw new InvalidEntityException();
            }
            var type = construct as ObjectTypeMacro;
            if (type == null)
            {
                registry.AddError(ErrorCategory.MissingIndex,
                                  "Construct " + definedValue.Value + " is not OBJECT-TYPE.",
                                  parent);
                throw new InvalidEntityException();
            }

            // as per RFC 2578, section 3.3.2, is a conceptual row is defined with an AUGMENTS clause, 
            // the index information from the base row is used.
            Type = type;

            // The base row is validated first so that its ResolvedSyntax is ready; the last type
            // in that syntax is then checked for SEQUENCE.
            Type.Validate(knownConstructs, registry);
            var lastType = Type.ResolvedSyntax.GetLastType();
            var seq = lastType as SequenceType;
            if (seq == null)
            {
                registry.AddWarning(WarningCategory.WrongIndexType, "Construct " + definedValue.Value + " is of " +
                                   ((IConstruct) lastType).Name + " which is not of SEQUENCE.", parent);
            }
        }
    }
}
