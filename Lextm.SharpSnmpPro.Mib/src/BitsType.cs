using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpPro.Mib.Properties;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// BITS type.
    /// </summary>
    [DebuggerDisplay("{Name} [BITS]")]
    public class BitsType : IDerivedType, ISmiType
    {
        private ISmiType _baseType;

        /// <summary>
        /// Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Line number in the module.
        /// </summary>
        public int Line { get; set; }

        /// <summary>
        /// Char position in line.
        /// </summary>
        public int CharPositionInLine { get; set; }

        /// <summary>
        /// The module where this construct resides.
        /// </summary>
        public Module Module { get; set; }

        /// <summary>
        /// The named bits.
        /// </summary>
        public IList<NamedBit> NamedBits { get; set; }

        /// <summary>
        /// Base type.
        /// </summary>
        public ISmiType BaseType
        {
            get
            {
                if (_baseType == null)
                {
                    if (!string.IsNullOrEmpty(Name))
                    {
                        _baseType = new UnknownType()
                        {
                            Name = Name,
                            Module = Module,
                            Line = Line,
                            CharPositionInLine = CharPositionInLine,
                        };
                    }
                    else
                    {
                        _baseType = new OctetStringType()
                        {
                            Module = Module,
                            Line = Line,
                            CharPositionInLine = CharPositionInLine,
                            NamedBits = NamedBits,
                        };
                    }
                }

                return _baseType;
            }
            set
            {
                _baseType = value;
            }
        }

        /// <summary>
        /// Appends its name to the <see cref="StringBuilder"/> input.
        /// </summary>
        /// <param name="typeName">The string to be appended.</param>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
