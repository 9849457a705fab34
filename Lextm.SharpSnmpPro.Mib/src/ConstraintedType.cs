using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// SMI Type with Constraint.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class ConstraintedType : ISmiType
    {
        /// <summary>
        /// The base type.
        /// </summary>
        public ISmiType BaseType { get; set; }

        /// <summary>
        /// The constraint.
        /// </summary>
        public Constraint Constraint { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="smiType">The type.</param>
        public ConstraintedType(ISmiType smiType)
        {
            if (smiType == null)
            {
                throw new ArgumentNullException("smiType");
            }
            BaseType = smiType;
        }

        #region IConstruct Members

        private Module _module;

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Line. 1-based.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// Owner <see cref="Module"/>.
        /// </summary>
        public Module Module
        {
            get
            {
                return _module;
            }
            set
            {
                _module = value;
                if (BaseType != null)
                {
                    BaseType.Module = value;
                }
            }
        }

        /// <summary>
        /// Validates.
        /// </summary>
        /// <param name="knownConstructs"></param>
        public void Validate(ICollection<IConstruct> knownConstructs)
        {
            if (string.IsNullOrEmpty(BaseType.Name))
            {
                BaseType.Name = Name;
                BaseType.Module = Module;
            }
            var resolved = BaseType.핓(knownConstructs);
            if (BaseType is UnknownType)
            {
                BaseType = resolved;
            }

            if (!(BaseType is ISatisfiableType))
            {
                throw new NotResolvedException(Name);
            }
        }

        #endregion

        #region ISmiType Members

        /// <summary>
        /// Appends type name.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
            if (BaseType != null)
            {
                BaseType.Append(typeName);
            }
        }

        #endregion
    }
}
