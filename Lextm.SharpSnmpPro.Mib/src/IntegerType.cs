/*
 * Describes an integer SMI type that may be limited to a list of named numbers, along with its
 * source position and owning module. IsSatisfiedBy tests whether an SNMP value fits the type, and Append
 * writes a textual form of it.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Lextm.SharpSnmpLib;
using Lextm.SharpSnmpPro.Mib;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Int32 type
    /// </summary>
    [DebuggerDisplay("{Name} [Integer32]")]
    public class IntegerType : ISatisfiableType, ISmiType, IConstruct
    {
        private IList<ISmiValue> _namedNumberList;
        private string _name;
        private int _line;
        private int _charPositionInLine;
        private Module _module;

        public IList<ISmiValue> NamedNumberList
        {
            get
            {
                return 
                _namedNumberList;
            }
            set
            {
                
                _namedNumberList = value;
            }
        }
        public string Name
        {
            get
            {
                return 
                _name;
            }
            set
            {
                
                _name = value;
            }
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
            // Only Integer32 data can match; with no named-number list every Integer32 passes.
            if (data.TypeCode != SnmpType.Integer32)
            {
                return false;
            }

            if (NamedNumberList != null)
            {
                int number = ((Integer32)data).ToInt32();
                // The number must equal one listed value, so with entries 1 and 2 a value of 3
                // fails; each item must be a NamedNumber holding a NumberLiteralValue, or
                // enumeration throws.
                return NamedNumberList.Cast<NamedNumber>().Any(item => ((NumberLiteralValue)item.Value).Value == number);
            }

            return true;
        }

        public void Append(StringBuilder typeName)
        {
            typeName.Append(d.fv.핿픸());
            // The named-number listing is not written: its texts sit behind string-table entries
            // that exist nowhere (see README).
        }
    }
}
