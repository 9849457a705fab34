using Lextm.SharpSnmpLib;

namespace Lextm.SharpSnmpPro.Mib
{
    public class ValueRange
    {
        private bool _noMaxValue;

        public bool NoMaxValue
        {
            get { return _noMaxValue; }
            set { _noMaxValue = value; }
        }

        private bool _greaterThan;

        public bool GreaterThan
        {
            get { return _greaterThan; }
            set { _greaterThan = value; }
        }

        private ISmiValue _minValue;

        public ISmiValue MinValue
        {
            get { return _minValue; }
            set { _minValue = value; }
        }

        private bool _noMinValue;

        public bool NoMinValue
        {
            get { return _noMinValue; }
            set { _noMinValue = value; }
        }

        private bool _lessThan;

        public bool LessThan
        {
            get { return _lessThan; }
            set { _lessThan = value; }
        }

        private ISmiValue _maxValue;

        public ISmiValue MaxValue
        {
            get { return _maxValue; }
            set { _maxValue = value; }
        }

        public bool Verify(ISnmpData data)
        {
            if (NoMaxValue)
            {
                MaxValue = SmiValueLimits.GetMaxValue(data);
            }
            if (NoMinValue)
            {
                MinValue = SmiValueLimits.GetMinValue(data);
            }

            if (MaxValue == null)
            {
                return SmiValueComparer.IsEqual(MinValue, data);
            }

            var lessChecked = LessThan
                                  ? SmiValueComparer.IsLessThan(MinValue, data)
                                  : SmiValueComparer.IsLessThanOrEqual(MinValue, data);

            var greaterChecked = GreaterThan
                                     ? SmiValueComparer.IsGreaterThan(MaxValue, data)
                                     : SmiValueComparer.IsGreaterThanOrEqual(MaxValue, data);
            return lessChecked && greaterChecked;
        }
    }
}
