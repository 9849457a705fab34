/*
 * Serializable data types that describe a folder's audit rules: one FolderAuditEntry per rule, a
 * DetailedFolderStatus holding a path and its entries, and a CompoundFolderStatus that adds server
 * and credential details. The DataMember names fix the serialized field names, so changing them
 * changes the data format.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.AccessControl;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    [Serializable]
    [DataContract]
    public class FolderAuditEntry
    {
        /// <summary>
        /// A new entry starts as Unchanged, which SetAudit skips; an entry is applied only when it
        /// is set to Added or Deleted.
        /// </summary>
        public FolderAuditEntry()
        {
            RowState = DataRowState.Unchanged;
        }

        [DataMember]
        public string Account { get; set; }
        [DataMember]
        public FileSystemRights Rights { get; set; }
        [DataMember]
        public InheritanceFlags Inheritance { get; set; }
        [DataMember]
        public PropagationFlags Propagation { get; set; }
        [DataMember]
        public bool IsInherited { get; set; }
        [DataMember]
        public AuditFlags Kind { get; set; }
        /// <summary>
        /// Filled by DetermineAuditEntryType; for Added entries, SetAudit builds the new rule's
        /// rights from this value.
        /// </summary>
        [DataMember]
        public SimpleAudit4ALog ALogAudit { get; set; }
        [DataMember]
        public DataRowState RowState { get; set; }

        public override string ToString()
        {
            return
                string.Format("Account:{0}, Rights:{1}, InheritanceFlags:{2}, Propagation:{3}, IsInherited:{4}, Kind:{5}, ALogAudit:{6}, RowState:{7}",
                Account, Rights, Inheritance, Propagation, IsInherited, Kind, ALogAudit, RowState);
        }
    }

    [Serializable]
    [DataContract]
    public class DetailedFolderStatus
    {
        /// <summary>
        /// Starts with an empty list so that ToString and iteration work on a freshly built object.
        /// DataContractSerializer does not run constructors, so deserialized objects get the list
        /// from the serialized data instead.
        /// </summary>
        public DetailedFolderStatus()
        {
            AuditEntryList = new List<FolderAuditEntry>();
        }

        [DataMember(Name = "Path")]
        public string FullPath { get; set; }

        [DataMember(Name = "AuditEntry")]
        public List<FolderAuditEntry> AuditEntryList { get; set; }

        public override string ToString()
        {
            return "Path:" + FullPath
                + ", EntryList:" + string.Join(", ", AuditEntryList.Select(e => "[" + e.ToString() + "]"));
        }
    }

    [Serializable]
    [DataContract]
    public class CompoundFolderStatus
    {
        public CompoundFolderStatus()
        {
            ServerName = null;
            UserName = null;
            Password = null;
            DetailStatus = null;
        }

        /// <summary>
        /// Not serialized; it is derived from ServerName and DetailStatus, so DetailStatus must be
        /// set before this is read. For a local status it returns FullPath unchanged.
        /// </summary>
        public string UncPath
        {
            get
            {
                return IsLocal
                    ? DetailStatus.FullPath
                    : ALog.Domain.LogTargets.Common.Collector.CollectorUtil.ConstructUncPath(DetailStatus.FullPath, ServerName);
            }
        }

        public bool IsLocal
        {
            get
            {
                return string.IsNullOrEmpty(ServerName);
            }
        }

        [DataMember(Name = "Server")]
        public string ServerName { get; set; }


        [DataMember(Name = "User")]
        public string UserName { get; set; }


        [DataMember(Name = "Password")]
        public string Password { get; set; }

        [DataMember(Name = "Detail")]
        public DetailedFolderStatus DetailStatus { get; set; }

        /// <summary>
        /// Password is left out of this text.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Server:{0}, User:{1}, Detail:[{2}]", ServerName, UserName, DetailStatus);
        }
    }
}
