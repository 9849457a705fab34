/*
 * Configuration for collecting SQL Server trace, event and audit logs, with serialized connection,
 * filter, quota and backup settings. The connection fields are gathered into a new
 * SqlConnectionConfig on each read, and that object also supplies DistinguishedName. Output folder
 * paths depend on CollectionType: agent collection uses the runtime raw log folder, while
 * agentless collection uses a configured base path that is reached over UNC. File name prefixes
 * join a fixed log type name to the target ID.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALog.Domain.Common;
using ALog.Domain.Common.Data.SqlServer;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Common.Collector;
using ALog.Domain.LogTargets.SqlServer.Auditor;

namespace ALog.Domain.LogTargets.SqlServer
{
    [Serializable]
    [DataContract]
    public class SqlServerLogTargetConfig : LogTargetConfig
    {
        /// <summary>
        /// These three names are the raw log types returned by EnumerateTargetRawLogTypes, and each
        /// one is also the first part of a file name prefix.
        /// </summary>
        public const string SqlTraceLogName = "SqlTrace";
        public const string SqlEventFileName = "SqlEvent";
        public const string SqlAuditFileName = "SqlAudit";

        /// <summary>
        /// Sets the defaults: a 20 GB quota split into 512 MB files, empty filters, own filtering
        /// on, rotation of the latest raw log on, and remote backup off with a retention of
        /// Multiplier 7 and a ProcessDaily span. It also sets CommandTimeout to 180 and QueueDelay
        /// to 120000.
        /// </summary>
        public SqlServerLogTargetConfig()
        {
            this.ServerType = TargetServerType.SqlServer;

            // default value.
            this.TraceLogFilesQuotaInGB = 20;
            this.DatabaseNameFilter = new SqlTraceFilter();
            this.UserNameFilter = new SqlTraceFilter();
            this.ApplicationNameFilter = new SqlTraceFilter();

            this.OwnFilterEnabled = true;
            this.RotatesLatestRawLog = true;
            this.RawLogRemoteBackupEnabled = false;
            this.RawLogRemoteBackupRetentionPeriod = new ProcessTimeSpan()
            {
                Multiplier = 7,
                SpanType = ProcessTimeSpan.TimeSpanType.ProcessDaily
            };
            this.TraceLogMaxFileSizeInMB = 512;
            this.CommandTimeout = 180;
            this.QueueDelay = 120000;
        }

        /// <summary>
        /// The Name values fix the serialized member names, several of which differ from the
        /// property names (UsesLogType, DBVersion, AuthType, UserName, Password); changing a Name
        /// stops earlier serialized data from mapping onto the property.
        /// </summary>
        [DataMember(Name = "UsesLogType")]
        public SqlOutKinds OutKinds { get; set; }

        [DataMember(Name = "InstanceName")]
        public string InstanceName { get; set; }

        [DataMember(Name = "DBVersion")]
        public int DBVersionNumber { get; set; }

        [DataMember(Name = "AuthType")]
        public SqlAuthType SqlAuthType { get; set; }

        [DataMember(Name = "UserName")]
        public string SqlUserName { get; set; }

        /// <summary>
        /// Only SqlPasswordEncrypted holds state: each get decrypts it and each set encrypts the
        /// new value. XmlSerializer skips this property and writes SqlPasswordEncrypted, while the
        /// data contract uses this property under the name Password and ignores the encrypted one.
        /// </summary>
        [XmlIgnore]
        [DataMember(Name = "Password")]
        public string SqlPassword
        {
            get { return EncryptUtil.Decrypt(this.SqlPasswordEncrypted); }
            set { this.SqlPasswordEncrypted = EncryptUtil.Encrypt(value); }
        }

        [IgnoreDataMember]
        public string SqlPasswordEncrypted { get; set; }

        [DataMember(Name = "CommandTimeout")]
        public int CommandTimeout { get; set; }

        [DataMember(Name = "QueueDelay")]
        public int QueueDelay { get; set; }

        /// <summary>
        /// Builds a new SqlConnectionConfig on every read and decrypts the password each time, so
        /// edits to the returned object do not change this config.
        /// </summary>
        [IgnoreDataMember]
        public SqlConnectionConfig ConnectionConfig
        {
            get
            {
                var conn = new SqlConnectionConfig();
                conn.ServerName = this.ConnectName;
                conn.InstanceName = this.InstanceName;
                conn.UserName = this.SqlUserName;
                conn.AuthType = this.SqlAuthType;
                conn.Password = this.SqlPassword;
                return conn;
            }
        }

        [DataMember(Name = "TraceLogOutputFolderBasePath")]
        public string TraceLogOutputFolderBasePath { get; set; }

        /// <summary>
        /// Agent collection returns the RawLogs folder from the runtime parameters, and agentless
        /// collection returns TraceLogOutputFolderBasePath as a path on the ConnectName machine.
        /// Any other CollectionType throws ArgumentException.
        /// </summary>
        public string GetTraceLogOutputFolderLocalPath(LogTargetRuntimeParameters runtimeParams)
        {
            if (this.CollectionType == CollectionType.Agent)
            {
                return runtimeParams.RawLogs;
            }
            else if (this.CollectionType == CollectionType.Agentless)
            {
                return this.TraceLogOutputFolderBasePath;
            }
            else
            {
                throw new System.ArgumentException("Unknown CollectionType: " + this.CollectionType.ToString());
            }
        }

        /// <summary>
        /// Gives the path used to reach that folder: for agent collection it is the same path, and
        /// for agentless collection CollectorUtil.ConstructUncPath builds it from the local path
        /// and ConnectName.
        /// </summary>
        public string GetTraceLogOutputFolderAccessPath(LogTargetRuntimeParameters runtimeParams)
        {
            var local = GetTraceLogOutputFolderLocalPath(runtimeParams);

            if (this.CollectionType == CollectionType.Agent)
            {
                return local;
            }
            else if (this.CollectionType == CollectionType.Agentless)
            {
                return CollectorUtil.ConstructUncPath(local, this.ConnectName);
            }
            else
            {
                throw new System.ArgumentException("Unknown CollectionType: " + this.CollectionType.ToString());
            }
        }

        [DataMember(Name = "DatabaseNameFilter")]
        public SqlTraceFilter DatabaseNameFilter { get; set; }

        [DataMember(Name = "UserNameFilter")]
        public SqlTraceFilter UserNameFilter { get; set; }

        [DataMember(Name = "ApplicationNameFilter")]
        public SqlTraceFilter ApplicationNameFilter { get; set; }

        [DataMember(Name = "TraceLogFilesQuotaInGB")]
        public long TraceLogFilesQuotaInGB { get; set; }

        [DataMember]
        public long TraceLogMaxFileSizeInMB { get; set; }

        /// <summary>
        /// Gives the number of rollover files that fit the quota, using integer division: the
        /// defaults give 20 * 1024 / 512 = 40, and a 300 MB file size would give 68.
        /// TraceLogMaxFileSizeInMB must be nonzero, or the division throws.
        /// </summary>
        [XmlIgnore]
        [IgnoreDataMember]
        public long TraceLogMaxRolloverFiles
        {
            get { return this.TraceLogFilesQuotaInGB * 1024 / this.TraceLogMaxFileSizeInMB; }
        }

        [DataMember]
        public bool OwnFilterEnabled { get; set; }

        [DataMember]
        public bool RotatesLatestRawLog { get; set; }

        [DataMember]
        public bool RawLogRemoteBackupEnabled { get; set; }

        [DataMember]
        public string RawLogRemoteBackupFolderPath { get; set; }

        [DataMember]
        public ProcessTimeSpan RawLogRemoteBackupRetentionPeriod { get; set; }

        /// <summary>
        /// Produces SqlTrace-{ID}; the event and audit prefixes below follow the same pattern with
        /// SqlEvent and SqlAudit.
        /// </summary>
        [IgnoreDataMember]
        public string TraceFileNamePrefix
        {
            get
            {
                return string.Format("{0}-{1}", SqlTraceLogName, this.ID);
            }
        }

        [IgnoreDataMember]
        public string EventFileNamePrefix
        {
            get
            {
                return string.Format("{0}-{1}", SqlEventFileName, this.ID);
            }
        }

        [IgnoreDataMember]
        public string AuditFileNamePrefix
        {
            get
            {
                return string.Format("{0}-{1}", SqlAuditFileName, this.ID);
            }
        }

        /// <summary>
        /// Always uses the file name sqlserver_system.xml inside the runtime System folder.
        /// </summary>
        public string GetSystemFilePath(LogTargetRuntimeParameters runtimeParams)
        {
            return Path.Combine(runtimeParams.System, "sqlserver_system.xml");
        }

        /// <summary>
        /// Reads DataSource from a freshly built ConnectionConfig, so it follows the current
        /// connection fields.
        /// </summary>
        public override string DistinguishedName
        {
            get
            {
                return this.ConnectionConfig.DataSource;
            }
        }

        /// <summary>
        /// Yields the three raw log type names in a fixed order: trace, then event, then audit.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<string> EnumerateTargetRawLogTypes()
        {
            yield return SqlTraceLogName;
            yield return SqlEventFileName;
            yield return SqlAuditFileName;
        }
    }
}
