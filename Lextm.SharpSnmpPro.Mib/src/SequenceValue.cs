/*
 * Value that keeps the named members of a SEQUENCE in insertion order.
 */
using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    public class SequenceValue : ISmiValue
    {
        /// <summary>
        /// Returns the live list, so changes made through it and through Add are seen by both.
        /// </summary>
        public IList<NamedValue> Values
        {
            get
            {
                return _values;
            }
        }

        readonly IList<NamedValue> _values = new List<NamedValue>();

        public void Add(NamedValue namedValue)
        {
            _values.Add(namedValue);
        }
    }
}
