using System.Diagnostics;
using System.Text;

namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// TimeTicks type.
    /// </summary>
    [DebuggerDisplay("{Name}")]
    public class TimeTicksType : ISatisfiableType
    {
        private int _line;

        private int _charPositionInLine;
        private Module _module;

        /// <summary>
        /// Type name.
        /// </summary>
        public string Name
        {
            get { return Strings.TimeTicks1; }
            set { }
        }

        /// <summary>
        /// Line number in MIB definition file. Starts with 1.
        /// </summary>
        public int Line
        {
            get { return _line; }
            set { _line = value; }
        }

        /// <summary>
        /// Character position in MIB definition file.
        /// </summary>
        public int CharPositionInLine
        {
            get { return _charPositionInLine; }
            set { _charPositionInLine = value; }
        }

        /// <summary>
        /// Parent module.
        /// </summary>
        public Module Module
        {
            get { return _module; }
            set { _module = value; }
        }

        /// <summary>
        /// Our implementation.
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool IsSatisfiedBy(Lextm.SharpSnmpLib.ISnmpData data)
        {
            return data.TypeCode == Lextm.SharpSnmpLib.SnmpType.TimeTicks;
        }
        
        /// <summary>
        /// Appends type name.
        /// </summary>
        public void Append(StringBuilder typeName)
        {
        }
    }
}
