using ALog.Domain.Common;
using System.IO;
using System;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Syslog Server Common Configuration
    /// </summary>
    [Serializable()]
    [DataContract]
    public class SyslogServerConfig
    {
        /// <summary>
        /// These defaults apply when the object is constructed; whether a deserializer runs this
        /// constructor depends on the serializer used.
        /// </summary>
        public SyslogServerConfig()
        {
            logger = new NullLog();
            // "*" is the default host name.
            HostName = DEFAULT_HOST_NAME;
            TcpEnabled = true;
            UdpEnabled = true;
            TcpPort = DEFAULT_PORT;
            UdpPort = DEFAULT_PORT;
            TlsConfig = new TlsConfig();
            MaxQueueCount = DEFAULT_MAX_QUEUE_COUNT;
            MaxFrameSize = DEFAULT_MAX_FRAME_SIZE;
            // The temp folder defaults to the system temp path and is not serialized.
            TempFolder = Path.GetTempPath();
            SnmpConfig = new SnmpConfig();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append($"[HostName:{HostName}]");
            builder.Append($"[TcpEnabled:{TcpEnabled}]");
            builder.Append($"[TcpPort:{TcpPort}]");
            builder.Append($"[UdpEnabled:{UdpEnabled}]");
            builder.Append($"[UdpPort:{UdpPort}]");
            builder.Append($"{TlsConfig}");
            builder.Append($"[MaxQueueCount:{MaxQueueCount}]");
            builder.Append($"[MaxFrameSize:{MaxFrameSize}]");
            // The logger and TempFolder are not included in this string.
            builder.Append($"[StashRoot:{StashRoot}]");
            builder.Append($"[OutputRoot:{OutputRoot}]");
            builder.Append($"[StatisticFilePath:{StatisticFilePath}]");
            builder.AppendLine();

            return builder.ToString();
        }

        /// <summary>
        /// [Intenral property] Syslog Server Hostname 
        /// </summary>
        /// <remarks>
        /// Reserved to use in the future.
        /// Do not use this.
        /// </remarks>
        [DataMember]
        public string HostName { get; set; }

        /// <summary>
        /// Syslog Server TCP listen permition
        /// </summary>
        [DataMember]
        public bool TcpEnabled { get; set; }

        /// <summary>
        /// Syslog Server TCP Listen port. Default is 514.
        /// </summary>
        [DataMember]
        public int TcpPort { get; set; }

        /// <summary>
        /// Syslog Server UDP listen permition
        /// </summary>
        [DataMember]
        public bool UdpEnabled { get; set; }

        /// <summary>
        /// Syslog Server UDP Listen port. Default is 514.
        /// </summary>
        [DataMember]
        public int UdpPort { get; set; }

        /// <summary>
        /// TLS service configuration. See <see cref="TlsConfig"/>
        /// </summary>
        [DataMember]
        public TlsConfig TlsConfig { get; set; }

        /// <summary>
        /// [Intenral property] Syslog Server internal log writer
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public IInternalLog logger;

        /// <summary>
        /// Syslog Server SNMP configuration
        /// </summary>
        [DataMember]
        public SnmpConfig SnmpConfig { get; set; }

        /// <summary>
        /// SyslogServer Max Queue Message count
        /// </summary>
        [DataMember]
        public int MaxQueueCount { get; set; }

        /// <summary>
        /// SyslogServer Stash RootPath
        /// </summary>
        [DataMember]
        public string StashRoot { get; set; }

        /// <summary>
        /// SyslogServer Output RootPath
        /// </summary>
        [DataMember]
        public string OutputRoot { get; set; }

        /// <summary>
        /// SyslogServer collect statistics file info
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public string StatisticFilePath;

        [IgnoreDataMember]
        [XmlIgnore]
        public string TempFolder;

        /// <summary>
        /// Syslog Server Max Message length in one Frame
        /// </summary>
        [DataMember]
        public int MaxFrameSize { get; set; }

        private readonly int DEFAULT_PORT = 514;
        private readonly string DEFAULT_HOST_NAME = "*";
        /// <summary>
        /// BlockingCollection uses this as its bound; receivers block once 50000 messages are
        /// queued.
        /// </summary>
        private readonly int DEFAULT_MAX_QUEUE_COUNT = 50000;
        private readonly int DEFAULT_MAX_FRAME_SIZE = 2048;
    }
}
