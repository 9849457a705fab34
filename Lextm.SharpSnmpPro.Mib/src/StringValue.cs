/*
 * Wraps a single string as an SMI value; the constructor stores it, and the property allows
 * replacing it later.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    internal class StringValue : ISmiValue
    {
        private string _value;

        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

		public StringValue(string s)
		{
			Value = s;
		}

	}
}
