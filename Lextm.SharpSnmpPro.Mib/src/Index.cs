/*
 * Represents one table index entry and checks it against known definitions. Validate looks up the
 * DefinedValue name among the known constructs and requires an assignment whose TypeInName is an
 * object type. It stores and validates that object as Type, then judges the last type its syntax
 * resolves to. Missing definitions are errors that end with InvalidEntityException, while
 * unsuitable types or implied use only add warnings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lextm.SharpSnmpPro.Mib.Validation;

namespace Lextm.SharpSnmpPro.Mib
{
    public class Index
    {
        private ObjectTypeMacro _type;
        private bool _implied;
        private ISmiValue _value;

        public ObjectTypeMacro Type
        {
            get
            {
                return 
                _type;
            }
            internal set
            {
                
                _type = value;
            }
        }

        public bool Implied
        {
            get
            {
                return 
                _implied;
            }
            internal set
            {
                
                _implied = value;
            }
        }

        internal ISmiValue Value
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
        
        internal void Validate(ICollection<IConstruct> knownConstructs, ErrorRegistry registry, bool checkImplied, IEntity entity)
        {
            // Value must hold a DefinedValue; any other value makes this cast throw before
            // anything is reported.
            DefinedValue definedValue = (DefinedValue)Value;
            if (this.Implied)
            {
                // This early implied warning is optional, but the implied check at the end always
                // runs, so one index can be warned twice.
                if (checkImplied)
                {
                    registry.AddWarning(WarningCategory.WrongImpliedIndex,
                    d.fv.픳() + definedValue.Value, entity);
                }   
            }

            IConstruct found = knownConstructs.FirstOrDefault(item => item.Name == definedValue.Value);
            // An unknown name is an error, and throwing stops validation with Type left unset.
            if (found == null)
            {
                registry.AddError(ErrorCategory.MissingIndex, 
                    d.fv.픰() + definedValue.Value + d.fv.핿(), entity);
                throw new InvalidEntityException();                
            }
            
            OidAssignment assignment = found as OidAssignment;
            if (assignment == null)
            {
                registry.AddError(ErrorCategory.MissingIndex,
                    d.fv.픰() + definedValue.Value + d.fv.햌(), entity);
                throw new InvalidEntityException(); 
            }

            // The cast throws if TypeInName holds something other than an ObjectTypeMacro.
            this.Type = (ObjectTypeMacro)assignment.TypeInName;
            this.Type.Validate(knownConstructs, registry);
            ISmiType lastType = this.Type.ResolvedSyntax.GetLastType();
            // Identity, object identifier, octet string, integer and IP address types, plus one
            // type matched by name, are acceptable; anything else only warns.
            if (!(lastType is ObjectIdentityMacro) 
                && !(lastType is ObjectIdentifierMacro) 
                && !(lastType is OctetStringType) 
                && !(lastType is IntegerType) 
                && !(lastType is IpAddressType) 
                && ((IConstruct)lastType).Name != d.fv.픺())
            {
                registry.AddWarning(WarningCategory.WrongIndexType,
                    d.fv.픰() + definedValue.Value + d.fv.하() + ((IConstruct)lastType).Name + d.fv.핢(), entity);                
            }

            // IMPLIED is accepted only on identity, object identifier and octet string types, so
            // an implied integer index, for example, gets this warning.
            if (this.Implied && !(lastType is ObjectIdentityMacro) && !(lastType is OctetStringType) && !(lastType is ObjectIdentifierMacro))
            {
                registry.AddWarning(WarningCategory.WrongImpliedIndex,
                    string.Format(d.fv.햢()), entity);
            }
        }
    }
}
