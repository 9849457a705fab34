/*
 * Represents the IP address SMI type under a fixed name, keeping only its source position and
 * owning module as state. 핓 accepts a value only when its SNMP type code is IPAddress.
 */
using System.Diagnostics;
using System.Text;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Ip address type.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class IpAddressType : ISatisfiableType, ISmiType, IConstruct
    {
        private int _line;
        private int _charPositionInLine;
        private Module _module;        

        public string Name
        {
            get { return 
                d.fv.핽(); 
            }
            // Assignments are ignored, so the name always comes from the fixed text above.
            set { }
        }

        public int Line
        {
            get
            {
                return 
                _line;
            }
            set
            {
                
                _line = value;
            }
        }

        public int CharPositionInLine
        {
            get
            {
                return 
                _charPositionInLine;
            }
            set
            {
                
                _charPositionInLine = value;
            }
        }

        public Module Module
        {
            get
            {
                return 
                _module;
            }
            set
            {
                
                _module = value;
            }
        }

        public bool IsSatisfiedBy(ISnmpData data)
        {
            return data.TypeCode == SnmpType.IPAddress;
        }

        /// <summary>
        /// Writes nothing, so this type adds no text when a type name is composed.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
