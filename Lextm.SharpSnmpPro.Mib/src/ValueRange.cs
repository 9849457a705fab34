/*
 * Describes a range of SMI values with optional lower and upper bounds, plus flags for strict
 * comparison at each end. Verify checks one ISnmpData against the range. A bound marked as missing
 * is first filled from DefaultExtensions for that data. If there is still no upper bound after
 * this, the range is treated as a single value that the data must equal.
 */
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
            // These assignments overwrite the stored bounds, so an open range keeps the limits
            // taken from the last data it checked.
            if (NoMaxValue)
            {
                MaxValue = DefaultExtensions.Max(data);
            }
            if (NoMinValue)
            {
                MinValue = DefaultExtensions.Min(data);
            }

            // Example: with MinValue 5 and MaxValue null, only data equal to 5 passes, and the
            // strictness flags are ignored.
            if (MaxValue == null)
            {
                return AssertExtensions.Equals(MinValue, data);
            }

            // LessThan selects the strict form of the lower-bound check, and GreaterThan the
            // strict form of the upper-bound check. Both checks must pass.
            var lessChecked = LessThan
                                  ? AssertExtensions.LessThan(MinValue, data)
                                  : AssertExtensions.LessEquals(MinValue, data);

            var greaterChecked = GreaterThan
                                     ? AssertExtensions.GreaterThan(MaxValue, data)
                                     : AssertExtensions.GreaterEquals(MaxValue, data);
            return lessChecked && greaterChecked;
        }
    }
}
