/*
 * Accepts syslog traffic over TLS by wrapping a TcpSyslogServerCore and giving it a converter that
 * turns each accepted TcpClient into a server-authenticated SslStream. ConvertStream reads the
 * certificate field on every connection, so WithServerCertificationParams should run before Start
 * lets clients in. The With methods return the same instance so setup can be chained. After each
 * handshake the negotiated cipher, protocol, security flags and certificate details are joined
 * into one bracketed string and logged at Info level; handshake failures are logged and then
 * rethrown to the core.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Syslog.Statistics;

namespace ALog.Domain.LogTargets.Syslog.Core
{
    internal class TlsSyslogServer
    {
        private readonly TcpSyslogServerCore core;
        private readonly IInternalLog logger;
        /// <summary>
        /// Set only by WithServerCertificationParams and read by ConvertStream for every incoming
        /// connection.
        /// </summary>
        private X509Certificate certification;

        public TlsSyslogServer(string host, int port, int frameSize, EventHandler<MessageReceivedEventArgs> eventHandler,
            CancellationToken cancellationToken, IInternalLog logger = null)
        {
            // Falling back to NullLog lets every method call logger without a null check.
            this.logger = logger ?? new NullLog();
            // The core is named after the declaring type, so it gets the name "TlsSyslogServer".
            core = new TcpSyslogServerCore(MethodBase.GetCurrentMethod().DeclaringType.Name, host, port,
                frameSize, eventHandler, cancellationToken, logger);
            // The core receives ConvertStream as its stream converter, so it gets the TLS stream
            // for each client.
            core.WithStreamConverter(ConvertStream);
        }

        public TlsSyslogServer WithHostStatisticCollectorManager(IReceiveDataStatisticCollector collector)
        {
            core.WithHostStatisticCollectorManager(collector);
            return this;
        }

        private Stream ConvertStream(TcpClient inClient)
        {
            try
            {
                var sslStream = new SslStream(inClient.GetStream());
                // This overload does not ask the client for a certificate, and it blocks until the
                // handshake ends or throws.
                sslStream.AuthenticateAsServer(certification);
                var message = new StringBuilder();
                message.Append(DisplaySecurityLevel(sslStream));
                message.Append(DisplaySecurityServices(sslStream));
                message.Append(DisplayStreamProperties(sslStream));
                message.Append(DisplayCertificateInformation(sslStream));
                logger.Info($"Stream was created. {message}");
                return sslStream;
            }
            catch (Exception ex)
            {
                logger.Info(ex.Message);
                // A bare throw keeps the original stack trace, and the core that called the
                // converter handles the failure.
                throw;
            }
        }

        private string DisplaySecurityLevel(SslStream stream)
        {
            var message = new StringBuilder();
            // Each value goes into its own bracket pair, so the logged line reads like
            // "[Cipher:Aes256][CipherStrength:256]".
            message.Append($"[Cipher:{stream.CipherAlgorithm}][CipherStrength:{stream.CipherStrength}]");
            // Mono's SslStream names no hash for AEAD cipher suites and has no revocation status.
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                message.Append($"[Hash:{stream.HashAlgorithm}][HashStrength:{stream.HashStrength}]");
            message.Append(
                $"[KeyExchange:{stream.KeyExchangeAlgorithm}][KeyExchangeStrength:{stream.KeyExchangeStrength}]");
            message.Append($"[Protocol:{stream.SslProtocol}]");
            return message.ToString();
        }

        private string DisplaySecurityServices(SslStream stream)
        {
            var message = new StringBuilder();
            message.Append($"[IsAuthenticated:{stream.IsAuthenticated}][IsServer:{stream.IsServer}]");
            message.Append($"[IsSigned:{stream.IsSigned}]");
            message.Append($"[IsEncrypted:{stream.IsEncrypted}]");
            return message.ToString();
        }

        private string DisplayStreamProperties(SslStream stream)
        {
            var message = new StringBuilder();
            message.Append($"[CanRead:{stream.CanRead}][CanWrite:{stream.CanWrite}]");
            message.Append($"[CanTimeout:{stream.CanTimeout}]");
            return message.ToString();
        }

        private string DisplayCertificateInformation(SslStream stream)
        {
            var message = new StringBuilder();
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                message.Append($"[CertificateRevocationStatus:{stream.CheckCertRevocationStatus}]");
            var localCertificate = stream.LocalCertificate;
            // This re-reads the property instead of using the local variable, but it yields the
            // same certificate.
            if (stream.LocalCertificate != null)
            {
                message.Append("[LocalCertSubject:" + localCertificate.Subject
                                                    + "][EffectiveDate:" + localCertificate.GetEffectiveDateString()
                                                    + "][ExpirationDate:" + localCertificate.GetExpirationDateString()
                                                    + "]");
            }
            else
            {
                message.Append("[LocalCertSubject:None]");
            }

            var remoteCertificate = stream.RemoteCertificate;
            // Because no client certificate is requested during the handshake, this usually logs
            // "[RemoteCertSubject:None]".
            message.Append(remoteCertificate != null
                ? "[RemoteCertSubject:" + remoteCertificate.Subject
                                        + "][EffectiveDate:" + remoteCertificate.GetEffectiveDateString()
                                        + "][ExpirationDate:" + remoteCertificate.GetExpirationDateString()
                                        + "]"
                : "[RemoteCertSubject:None]");
            return message.ToString();
        }

        public TlsSyslogServer WithServerCertificationParams(string storeName, string thumbprint)
        {
            // Removing everything except hex digits and then upper-casing turns a pasted value
            // such as "ab cd:ef" into "ABCDEF", the form the thumbprint search is given.
            var sanatizedThumbprint =
                Regex.Replace(thumbprint, "[^0-9a-fA-F]", string.Empty).ToUpper();
            // Only the machine-wide store is searched, under the given store name. The using block
            // closes the store, and the chosen certificate stays referenced by the field.
            using (var store = new X509Store(storeName, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadOnly);
                var certCollection = store.Certificates.Find(X509FindType.FindByThumbprint,
                    sanatizedThumbprint, false);
                if (certCollection.Count <= 0)
                {
                    throw new ArgumentException("Could not find certification. [StoreName:" + storeName +
                                                "][ThumbPrint:" + sanatizedThumbprint + "]" );
                }

                // If several certificates match, the first one is used.
                certification = certCollection[0];
                return this;
            }
        }

        /// <summary>
        /// Start and Stop only forward to the core, which owns the listener and its lifecycle.
        /// </summary>
        public void Start() { core.Start(); }

        public void Stop() { core.Stop(); }
    }
}
