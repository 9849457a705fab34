/*
 * Holds the serialized settings for the SNMP trap receiver: an on/off switch, the listening port,
 * the community name, user and agent lists, and a default encoding name. The receiver is off by
 * default and listens on 162, the standard SNMP trap port, with the common community "public". The
 * lists start empty so they can be appended to without null checks. MibExternalLibDir is excluded
 * from serialization and stays empty unless it is set at run time.
 */
using ALog.Domain.LogTargets.Syslog.Core;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Represents DataContracts of the SNMP configuration
    /// </summary>
    [Serializable]
    [DataContract]
    public class SnmpConfig
    {
        /// <summary>
        /// These are instance fields, not constants, and are read only by the constructor to seed
        /// Port and CommunityName.
        /// </summary>
        private readonly int DEFAULT_PORT = 162;
        private readonly string DEFAULT_COMMUNITY = "public";

        /// <summary>
        /// Initializes a new instance of the <see cref="SnmpConfig"/> class.
        /// </summary>
        public SnmpConfig()
        {
            this.Enabled = false;
            this.Port = this.DEFAULT_PORT;
            this.CommunityName = this.DEFAULT_COMMUNITY;
            this.Users = new List<SnmpUser>();
            this.Agents = new List<SnmpAgentConfig>();
            // An empty string rather than null is the "not set" value for both the MIB directory
            // and the encoding.
            this.MibExternalLibDir = string.Empty;
            this.DefaultEncoding = string.Empty;
        }

        /// <summary>
        /// Enabled, Port, CommunityName, Users and Agents are data members, so they are stored with
        /// the rest of the configuration.
        /// </summary>
        [DataMember]
        public bool Enabled { get; set; }
        [DataMember]
        public int Port { get; set; }
        [DataMember]
        public string CommunityName { get; set; }
        [DataMember]
        public List<SnmpUser> Users { get; set; }
        [DataMember]
        public List<SnmpAgentConfig> Agents { get; set; }

        /// <summary>
        /// Gets or sets default encoding for SNMP
        /// </summary>
        [DataMember]
        public string DefaultEncoding { get; set; }

        /// <summary>
        /// Gets or sets mib external dir.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string MibExternalLibDir { get; set; }
    }
}
