using System;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Serialization;

namespace ALog.Domain.LogTargets.Syslog
{
    /// <summary>
    /// Syslog Server Configuration about TLS
    /// </summary>
    [Serializable()]
    [DataContract]
    public class TlsConfig
    {
        /// <summary>
        /// TLS enabled
        /// </summary>
        [DataMember]
        public bool TlsEnabled { get; set; }
        /// <summary>
        /// TLS connection port. Default is 6514
        /// </summary>
        [DataMember]
        public int TlsPort { get; set; }
        /// <summary>
        /// Store name of X509Certificate
        /// </summary>
        /// <remarks>
        /// <![CDATA[ You can find StoreNameList in the following link. https://docs.microsoft.com/en-us/dotnet/framework/configure-apps/file-schema/wcf/storename ]]>
        /// </remarks>
        [DataMember]
        public string StoreName { get; set; }

        /// <summary>
        /// ThumbPrint of X509Certificate
        /// </summary>
        /// <remarks>
        /// If you use SyslogServer with TLS protocol, this property have to be set valid certificate's thumbprint.
        /// </remarks>
        [DataMember]
        public string ThumbPrint { get; set; }

        /// <summary>
        /// 6514 is the default TLS syslog port.
        /// </summary>
        private readonly int DEFAULT_TLS_PORT = 6514;

        public TlsConfig()
        {
            TlsEnabled = false;
            TlsPort = DEFAULT_TLS_PORT;
            // "My" is the personal certificate store name used by default.
            StoreName = "My";
            // An empty thumbprint means no certificate has been chosen.
            ThumbPrint = string.Empty;
        }
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append($"[Tls.Enabled:{TlsEnabled}]");
            builder.Append($"[Tls.TcpPort:{TlsPort}]");
            builder.Append($"[Tls.StoreName:{StoreName}]");
            // The thumbprint is printed as it stands.
            builder.Append($"[Tls.ThumbPrint:{ThumbPrint}]");

            return builder.ToString();
        }
    }
}
