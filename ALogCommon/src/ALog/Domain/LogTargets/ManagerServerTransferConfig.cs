/*
 * Describes one destination server for raw log transfer: its share path, a login account, and an
 * enabled flag that both constructors set to true.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    [Serializable]
    [DataContract]
    public class ManagerServerTransferConfig
    {
        [DataMember]
        public string serverId { get; set; }

        [DataMember]
        public string serverName { get; set; }

        [DataMember]
        public string transferPath { get; set; }

        [IgnoreDataMember]
        [XmlIgnore]
        public string transferPathForRawLogTransfer
        {
            // Builds a UNC path with single separators: serverName "\\mgr01\" and transferPath
            // "\logs\in" give "\\mgr01\logs\in". A trailing backslash on transferPath is kept, and
            // a null serverName or transferPath throws.
            get => @"\\" + this.serverName.TrimStart('\\').TrimEnd('\\') + @"\" + this.transferPath.TrimStart('\\');
        }

        [DataMember]
        public Account account { get; set; }

        [DataMember]
        public bool Enabled { get; set; }

        public ManagerServerTransferConfig()
        {
            this.account = new Account();
            this.Enabled = true;
        }

        public ManagerServerTransferConfig(string Id, string serverName, string transferPath, string userName, string password)
            : this()
        {
            this.serverId = Id;
            this.serverName = serverName;
            this.transferPath = transferPath;
            this.account = new Account { LoginId = userName, Password = password };
            this.Enabled = true;
        }
    }
}
