/*
 * Pairs a name with any ISmiValue, and both can be replaced after construction. Unlike NamedNumber
 * it does not implement ISmiValue, so it cannot be used where a value is expected.
 */
namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// The named value.
    /// </summary>
    public class NamedValue
    {
        private string name;
        private ISmiValue smiValue;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="smiValue"></param>
        public NamedValue(string name, ISmiValue smiValue)
        {
            // Goes through the public setters and checks neither argument for null.
            Name = name;
            Value = smiValue;
        }

        /// <summary>
        /// Name.
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Value.
        /// </summary>
        public ISmiValue Value
        {
            get { return smiValue; }
            set { smiValue = value; }
        }
    }
}
