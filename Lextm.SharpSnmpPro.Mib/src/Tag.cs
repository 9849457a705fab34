namespace Lextm.SharpSnmpPro.Mib
{
    /// <summary>
    /// Tag.
    /// </summary>
    public class Tag
    {
        private string _tagType;
        private ClassNumber _tagNumber;

        /// <summary>
        /// Tag type, IMPLICIT or EXPLICIT. Null means not specified.
        /// </summary>
        public string TagType
        {
            get { return _tagType; }
            set { _tagType = value; }
        }

        /// <summary>
        /// Tag number.
        /// </summary>
        public ClassNumber TagNumber
        {
            get { return _tagNumber; }
            set { _tagNumber = value; }
        }
    }
}
