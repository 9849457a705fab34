/*
 * Models an OCTET STRING type from a MIB, holding its name, source position, owning module and
 * optional named bits. Check accepts only SNMP data whose type code is OctetString and, when named
 * bits are set, whose raw byte count equals the bit count rounded up to whole bytes. Append writes
 * the OCTET STRING token into a type-name builder.
 */
using Lextm.SharpSnmpLib;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// OctetStringType
    /// </summary>
    [DebuggerDisplay("{Name} [OCTET STRING]")]
    public class OctetStringType : ISmiType, IConstruct, ISatisfiableType
    {
        private string _name;
        private int _line;
        private int _column;
        private Module _module;
        /// <summary>
        /// Null means no named bits were set, and then Check accepts an octet string of any length.
        /// </summary>
        private IList<NamedBit> _namedBits;

        /// <summary>
        /// Name
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Line
        /// </summary>
        public int Line
        {
            get
            {
                return _line;
            }
            set
            {
                _line = value;
            }
        }

        /// <summary>
        /// CharPositionInLine
        /// </summary>
        public int CharPositionInLine
        {
            get
            {
                return _column;
            }
            set
            {
                _column = value;
            }
        }

        /// <summary>
        /// Module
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
            }
        }

        /// <summary>
        /// Checks whether the data fits this octet string type.
        /// </summary>
        /// <param name="data"></param>
        public bool IsSatisfiedBy(ISnmpData data)
        {
            if (data.TypeCode != SnmpType.OctetString)
            {
                return false;
            }

            if (NamedBits != null)
            {
                // This is the number of bytes needed for one bit per name: the count divided by 8,
                // plus one for any leftover bits. For 10 names, 10 / 8 is 1 and 10 % 8 is 2,
                // giving 2 bytes.
                int length = NamedBits.Count / 8;
                if ((NamedBits.Count % 8) > 0)
                {
                    length++;
                }

                // The raw length must match exactly, so longer data fails as well as shorter data.
                // An empty list gives length 0, so only an empty string passes.
                return ((OctetString)data).GetRaw().Length == length;
            }

            return true;
        }

        /// <summary>
        /// NamedBits
        /// </summary>
        public IList<NamedBit> NamedBits
        {
            get
            {
                return _namedBits;
            }
            set
            {
                _namedBits = value;
            }
        }

        /// <summary>
        /// Appends.
        /// </summary>
        /// <param name="typeName"></param>
        public void Append(StringBuilder typeName)
        {
            typeName.Append(SmiConstant.Tokens.OctetString);
        }
    }
}
