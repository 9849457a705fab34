namespace ALog.Domain.LogTargets.Syslog.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// Security level of an SNMPv3 user.
    /// </summary>
    public enum SnmpAccountMode
    {
        NoAuthNoPriv,
        AuthNoPriv,
        AuthPriv,
    }

    /// <summary>
    /// Authentication protocol (HMAC-MD5-96 / HMAC-SHA-96).
    /// </summary>
    public enum SnmpAuthType
    {
        MD5,
        SHA,
    }

    /// <summary>
    /// Privacy protocol (CBC-DES / CFB128-AES-128).
    /// </summary>
    public enum SnmpPrivacyType
    {
        DES,
        AES,
    }

    /// <summary>
    /// An SNMPv3 user whose traps and informs are accepted. EngineId holds the agents' engine IDs as
    /// hex strings; with none the user is accepted from any engine.
    /// </summary>
    [Serializable, DataContract, XmlTypeAttribute(TypeName = "User")]
    public class SnmpUser
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public List<string> EngineId { get; set; }

        [DataMember]
        public SnmpAccountMode AccountMode { get; set; }

        [DataMember]
        public SnmpAuthType AuthType { get; set; }

        [DataMember]
        public string AuthPassphrase { get; set; }

        [DataMember]
        public SnmpPrivacyType PrivacyType { get; set; }

        [DataMember]
        public string PrivacyPassphrase { get; set; }

        public SnmpUser()
        {
            UserName = "";
            EngineId = new List<string>();
            AccountMode = SnmpAccountMode.NoAuthNoPriv;
            AuthType = SnmpAuthType.MD5;
            AuthPassphrase = "";
            PrivacyType = SnmpPrivacyType.DES;
            PrivacyPassphrase = "";
        }
    }
}
