/*
 * Holds the account settings for one target as two stored accounts plus a flag that picks between
 * them. Choice and Account are not stored on their own but computed from UsesMasterAccount. The
 * option-schema attributes tie MasterAccount and MasterAccountViewArea to the Master choice and
 * PrivateAccount to the Private choice.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.ServiceProcess;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class ALogAccount
    {
        public ALogAccount()
        {
            // Assigning Undefined does nothing, so a new instance keeps UsesMasterAccount false
            // and reads back as Private.
            this.Choice = AccountChoice.Undefined;
            this.PrivateAccount = new Account();
            this.MasterAccount = new Account();
            this.MasterAccountViewArea = "";
        }

        [DataMember(Order = 1)]
        public bool UsesMasterAccount { get; set; }

        /// <summary>
        /// Never returns Undefined. The setter maps Master to true and Private to false, ignores
        /// Undefined, and throws ArgumentException for any other value, such as an unnamed integer
        /// cast to the enum.
        /// </summary>
        [DataMember(Order = 2)]
        [XmlIgnore]
        [EnumOptionSchema(Label = AppTextID.アカウント, ExclusiveSelector = true)]
        public AccountChoice Choice
        {
            get { return (this.UsesMasterAccount) ? AccountChoice.Master : AccountChoice.Private; }
            set
            {
                if (value == AccountChoice.Master)
                {
                    this.UsesMasterAccount = true;
                    return;
                }
                if (value == AccountChoice.Private)
                {
                    this.UsesMasterAccount = false;
                    return;
                }
                if (value == AccountChoice.Undefined)
                {
                    return;
                }
                throw new ArgumentException(string.Format("Unknown {0}: {1}", "AccountChoice", value));
            }
        }

        /// <summary>
        /// Excluded from XML serialization, as is MasterAccountViewArea, so an XML round trip keeps
        /// only UsesMasterAccount and PrivateAccount. The data contract carries these members too.
        /// </summary>
        [XmlIgnore]
        [DataMember]
        [ClassOptionSchema(ExclusiveSelectorValue = AccountChoice.Master, Flags = OptionFlags.ReadOnly | OptionFlags.Hidden)]
        public Account MasterAccount { get; set; }

        [DataMember]
        [ClassOptionSchema(ExclusiveSelectorValue = AccountChoice.Private)]
        public Account PrivateAccount { get; set; }

        /// <summary>
        /// Returns MasterAccount when UsesMasterAccount is true and PrivateAccount otherwise, and
        /// neither serializer writes it.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public Account Account
        {
            get
            {
                return (this.UsesMasterAccount) ? this.MasterAccount : this.PrivateAccount;
            }
        }

        [XmlIgnore]
        [DataMember]
        [TextOptionSchema(ExclusiveSelectorValue = AccountChoice.Master, Flags = OptionFlags.ReadOnly | OptionFlags.NoLabel)]
        public string MasterAccountViewArea { get; set; }
    }
}
