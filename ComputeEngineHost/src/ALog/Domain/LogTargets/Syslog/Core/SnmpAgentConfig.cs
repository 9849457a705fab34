/*
 * Serializable settings pairing a target host with an encoding name, serialized in XML under the
 * type name AgentConfig; both properties start as empty strings rather than null.
 */
namespace ALog.Domain.LogTargets.Syslog.Core
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable, DataContract, XmlTypeAttribute(TypeName = "AgentConfig")]
    public class SnmpAgentConfig
    {
        [DataMember]
        public string TargetHost { get; set; }

        [DataMember]
        public string Encoding { get; set; }

        public SnmpAgentConfig()
        {
            TargetHost = "";
            Encoding = "";
        }
    }

}
