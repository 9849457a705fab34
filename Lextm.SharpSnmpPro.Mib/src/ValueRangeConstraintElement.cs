/*
 * Adds a value range to a constraint element. Verify passes only when the base check passes and
 * the range, if one is set, accepts the data. A null range accepts anything the base check
 * accepts.
 */
using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    public class ValueRangeConstraintElement : ConstraintElement
    {
        private ValueRange _valueRange;

        public ValueRange ValueRange
        {
            get { return _valueRange; }
            set { _valueRange = value; }
        }

        public ValueRangeConstraintElement(ValueRange valueRange)
        {
            ValueRange = valueRange;
        }

        public override bool Verify(ISnmpData data)
        {
            return base.Verify(data) && (ValueRange == null || ValueRange.Verify(data));
        }
    }
}
