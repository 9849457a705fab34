/*
 * Serializable configuration of one Oracle audit log target, whose data-contract member names
 * partly differ from the property names. Besides connection, RAC, container, FTP and retention
 * settings, it works out where trace logs are written. GetTraceLogOutputFolderLocalPath and
 * GetTraceLogOutputFolderAccessPath choose between the runtime raw-log folder and the configured
 * base path. When a PDB name is set, they instead use the audit_file_dest parameter, read live
 * from the database through GetTraceLogPathOnPDB. Passwords are stored only in encrypted form and
 * decrypted on each read.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Data.Oracle;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Common.Collector;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Query;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System;

namespace ALog.Domain.LogTargets.Oracle
{
    [Serializable]
    [DataContract]
    public class OracleLogTargetConfig : LogTargetConfig
    {
        /// <summary>
        /// Defaults are FTP transfer, RAC off, connection pooling on, and remote raw-log backup off
        /// with a retention of seven daily spans. The three filters start as non-null empty
        /// instances.
        /// </summary>
        public OracleLogTargetConfig()
        {
            this.ServerType = TargetServerType.Oracle;
            this.OutKinds = OracleOutKind.Undefined;
            this.SchemaNameFilter = new OracleTraceFilter();
            this.UserNameFilter = new OracleTraceFilter();
            this.ApplicationNameFilter = new OracleTraceFilter();
            this.RawLogRemoteBackupEnabled = false;
            this.RawLogRemoteBackupRetentionPeriod = new ProcessTimeSpan { SpanType = ProcessTimeSpan.TimeSpanType.ProcessDaily, Multiplier = 7 };
            this.FtpType = ALog.Domain.Common.FtpRequest.FtpConnectionType.FTP;
            this.TraceOutType = TRACE_OUT_TYPE.Undefined;
            this.IsRac = false;
            this.IsEnableOleDbConnectionPool = true;
            this.AutoDeleteAdxTxtFile = true;
        }

        /// <summary>
        /// Serialized as "UsesLogType", and starts as Undefined.
        /// </summary>
        [DataMember(Name = "UsesLogType")]
        public OracleOutKind OutKinds { get; set; }

        [DataMember(Name = "InstanceName")]
        public string InstanceName { get; set; }

        [DataMember(Name = "ProviderName")]
        public string ProviderName { get; set; }

        [DataMember(Name = "OracleGUID")]
        public string OracleGUID { get; set; }

        [DataMember(Name = "OracleDBID")]
        public string OracleDBID { get; set; }

        [DataMember(Name = "OraclePortNo")]
        public string OraclePort { get; set; }

        [DataMember(Name = "OracleUser")]
        public string OracleUserName { get; set; }

        /// <summary>
        /// Wraps OraclePasswordEncrypted: setting encrypts, and each get decrypts. The data
        /// contract carries this decrypted value. XmlSerializer skips it and keeps only the
        /// encrypted property.
        /// </summary>
        [DataMember(Name = "OraclePW")]
        [XmlIgnore]
        public string OraclePassword
        {
            get { return EncryptUtil.Decrypt(this.OraclePasswordEncrypted); }
            set { this.OraclePasswordEncrypted = EncryptUtil.Encrypt(value); }
        }

        /// <summary>
        /// Excluded from the data contract, and the only stored form of the Oracle password.
        /// </summary>
        [IgnoreDataMember]
        public string OraclePasswordEncrypted { get; set; }

        [DataMember(Name = "TraceOutType")]
        public TRACE_OUT_TYPE TraceOutType { get; set; }

        /// <summary>
        /// Serialized as "Manual".
        /// </summary>
        [DataMember(Name = "Manual")]
        public ManualAuditMode AuditMode { get; set; }

        [DataMember(Name = "UseOriginalPath")]
        public bool UseOriginalPath { get; set; }

        [DataMember(Name = "UseTraceOutputPath")]
        public bool UseTraceOutputPath { get; set; }

        [DataMember(Name = "IsRac")]
        public bool IsRac { get; set; }

        [DataMember(Name = "RacServiceName")]
        public string RacServiceName { get; set; }

        /// <summary>
        /// Serialized as "IsEnableConnectionStr".
        /// </summary>
        [DataMember(Name = "IsEnableConnectionStr")]
        public bool ConnectionStrEnabled { get; set; }

        [DataMember(Name = "ConnectionStr")]
        public string ConnectionStr { get; set; }

        [DataMember(Name = "SchemaNameFilter")]
        public OracleTraceFilter SchemaNameFilter { get; set; }

        [DataMember(Name = "UserNameFilter")]
        public OracleTraceFilter UserNameFilter { get; set; }

        [DataMember(Name = "ApplicationNameFilter")]
        public OracleTraceFilter ApplicationNameFilter { get; set; }

        [DataMember(Name = "IsCDB")]
        public bool IsCDB { get; set; }

        [DataMember(Name = "PdbName")]
        public string PdbName { get; set; }

        [DataMember(Name = "TraceLogOutputFolderBasePath")]
        public string TraceLogOutputFolderBasePath { get; set; }

        /// <summary>
        /// Agent mode without UseTraceOutputPath uses the runtime raw-log folder. Agentless, or
        /// Agent with UseTraceOutputPath, uses TraceLogOutputFolderBasePath when no PDB is named.
        /// With a PDB it queries audit_file_dest and drops the last path segment; e.g. "/u01/adump"
        /// becomes "/u01" on non-Windows. Any other CollectionType throws.
        /// </summary>
        public string GetTraceLogOutputFolderLocalPath(LogTargetRuntimeParameters runtimeParams)
        {
            if (this.CollectionType == CollectionType.Agent && !this.UseTraceOutputPath)
            {
                return runtimeParams.RawLogs;
            }
            else if (this.CollectionType == CollectionType.Agentless
                || (this.CollectionType == CollectionType.Agent && this.UseTraceOutputPath))
            {
                if (string.IsNullOrEmpty(this.PdbName))
                {
                    return this.TraceLogOutputFolderBasePath;
                }
                else
                {
                    string TraceLogOutputFolderLocalPath = GetTraceLogPathOnPDB();
                    if (this.OSType == OS_TYPE.WINDOWS)
                    {
                        // A path with no separator makes LastIndexOf return -1, and Substring
                        // throws.
                        return TraceLogOutputFolderLocalPath.Substring(0, TraceLogOutputFolderLocalPath.LastIndexOf("\\", StringComparison.Ordinal));
                    }
                    else
                    {
                        return TraceLogOutputFolderLocalPath.Substring(0, TraceLogOutputFolderLocalPath.LastIndexOf("/", StringComparison.Ordinal));
                    }
                }
            }
            else
            {
                throw new ArgumentException("Unknown CollectionType: " + this.CollectionType);
            }
        }

        /// <summary>
        /// With a PDB the path is audit_file_dest itself, not its parent as in the local path;
        /// without one it is the local path. Agent returns the path unchanged, and Agentless turns
        /// it into a UNC path on ConnectName.
        /// </summary>
        public string GetTraceLogOutputFolderAccessPath(LogTargetRuntimeParameters runtimeParams)
        {
            string localPath;
            if (string.IsNullOrEmpty(this.PdbName))
            {
                localPath = this.GetTraceLogOutputFolderLocalPath(runtimeParams);
            }
            else
            {
                localPath = GetTraceLogPathOnPDB();
            }

            if (this.CollectionType == CollectionType.Agent)
            {
                return localPath;
            }
            else if (this.CollectionType == CollectionType.Agentless)
            {
                return CollectorUtil.ConstructUncPath(localPath, this.ConnectName);
            }
            else
            {
                throw new ArgumentException("Unknown CollectionType: " + this.CollectionType);
            }
        }

        [DataMember(Name = "ArchivedRawLogRetentionPeriod")]
        public ProcessTimeSpan ArchivedRawLogRetentionPeriod { get; set; }

        [DataMember(Name = "FtpType")]
        public ALog.Domain.Common.FtpRequest.FtpConnectionType FtpType { get; set; }

        /// <summary>
        /// Kept as a string, like OraclePort.
        /// </summary>
        [DataMember(Name = "FtpPort")]
        public string FtpPort { get; set; }

        [DataMember(Name = "FtpUser")]
        public string FtpUserName { get; set; }

        /// <summary>
        /// Same encrypt-on-set, decrypt-on-get pattern as OraclePassword.
        /// </summary>
        [DataMember(Name = "FtpPassword")]
        [XmlIgnore]
        public string FtpPassword
        {
            get { return EncryptUtil.Decrypt(this.FtpPasswordEncrypted); }
            set { this.FtpPasswordEncrypted = EncryptUtil.Encrypt(value); }
        }

        [IgnoreDataMember]
        public string FtpPasswordEncrypted { get; set; }

        [DataMember(Name = "TraceLogOutputFolderRelativePathFromFtpRoot")]
        public string TraceLogOutputFolderRelativePathFromFtpRoot { get; set; }

        [DataMember(Name = "DBVersion")]
        public string DBVersion { get; set; }

        [DataMember(Name = "OSType")]
        public OS_TYPE OSType { get; set; }

        [DataMember(Name = "CharacterSet")]
        public string CharacterSet { get; set; }

        [DataMember(Name = "IsEnableOleDbConnectionPool")]
        public bool IsEnableOleDbConnectionPool { get; set; }

        [DataMember(Name = "AutoDeleteAdxTxtFile")]
        public bool AutoDeleteAdxTxtFile { get; set; }

        /// <summary>
        /// These three members give no Name, so the data contract uses the property names.
        /// </summary>
        [DataMember]
        public bool RawLogRemoteBackupEnabled { get; set; }

        [DataMember]
        public string RawLogRemoteBackupFolderPath { get; set; }

        [DataMember]
        public ProcessTimeSpan RawLogRemoteBackupRetentionPeriod { get; set; }

        /// <summary>
        /// Only an agentless Windows target gets an SMB connection, on ConnectName with the
        /// execution account. Every other case gets a NullConnection.
        /// </summary>
        public override IServerConnection GetSmbConnection()
        {
            if (this.CollectionType == CollectionType.Agentless && this.OSType == OS_TYPE.WINDOWS)
            {
                return new SmbConnection(this.ConnectName, this.ExecAccount.Account);
            }

            return new NullConnection();
        }

        /// <summary>
        /// ConnectName\InstanceName, with a third segment from DbContainerSt.GetDbName when IsCDB
        /// is set.
        /// </summary>
        public override string DistinguishedName
        {
            get
            {
                if (this.IsCDB)
                {
                    return string.Format("{0}\\{1}\\{2}", this.ConnectName, this.InstanceName, DbContainerSt.GetDbName(this.InstanceName, this.IsCDB, this.PdbName));
                }
                else
                {
                    return string.Format("{0}\\{1}", this.ConnectName, this.InstanceName);
                }
            }
        }

        /// <summary>
        /// This target collects exactly one raw log type.
        /// </summary>
        public override IEnumerable<string> EnumerateTargetRawLogTypes()
        {
            yield return "OracleTrace";
        }
        /// <summary>
        /// Only the application event log is collected.
        /// </summary>
        public IEnumerable<string> EnumerateEventLogNamesToCollect()
        {
            yield return Definitions.EventLog.ApplicationLogName;
        }
        /// <summary>
        /// Opens a fresh connection from this config, passing the decrypted password, and reads the
        /// audit_file_dest parameter. It disconnects in finally, and the catch rethrows unchanged,
        /// so callers see the original exception. Every call makes a database round trip.
        /// </summary>
        private string GetTraceLogPathOnPDB()
        {
            DbSupprt dbSupprt = new DbSupprt(
                                    this.ConnectName
                                    , this.InstanceName
                                    , this.IsRac
                                    , this.RacServiceName
                                    , this.ConnectionStrEnabled
                                    , this.ConnectionStr
                                    , this.OraclePort
                                    , this.OracleUserName
                                    , this.OraclePassword
                                    , this.IsCDB
                                    , this.PdbName
                                    , DbContainerSt.GetDbName(this.InstanceName, this.IsCDB, this.PdbName)
                                    , InternalLog.GetLogger()
                                    );
            try
            {
                dbSupprt.connect();
                DbParameter dbParameter = new DbParameter(dbSupprt);
                string aud_dest = dbParameter.ConstructSelectParameter("audit_file_dest");
                return aud_dest;
            }
            catch
            {
                throw;
            }
            finally
            {
                dbSupprt.disconnect();
            }
        }
    }
}
