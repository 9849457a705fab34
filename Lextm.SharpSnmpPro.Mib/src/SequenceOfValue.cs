/*
 * Value that keeps the items of a SEQUENCE OF in the order Add receives them.
 */
using System.Collections.Generic;

namespace Lextm.SharpSnmpPro.Mib
{
    public class SequenceOfValue : ISmiValue
    {
        readonly IList<ISmiValue> values = new List<ISmiValue>();

        public void Add(ISmiValue value)
        {
            values.Add(value);
        }
    }
}
