using System;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using ALog.Domain.LogTargets.Syslog;
using ALog.Domain.LogTargets.Syslog.Core;
using Xunit;

namespace SyslogDomainTest
{
    public class TlsSyslogServerTests
    {
        // A self-signed test certificate made with openssl, in a PKCS#12 file that Mono can read.
        private static X509Certificate2 MakeCertificate()
        {
            var folder = SyslogEngineTests.NewFolder();
            void Run(string args)
            {
                using (var p = Process.Start(new ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true }))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                }
            }
            Run($"req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 1 -keyout {folder}/key.pem -out {folder}/cert.pem");
            Run($"pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -passout pass:test -inkey {folder}/key.pem -in {folder}/cert.pem -out {folder}/cert.pfx");
            return new X509Certificate2(Path.Combine(folder, "cert.pfx"), "test");
        }

        [Fact]
        public void TlsFramesArriveAfterTheHandshake()
        {
            var certificate = MakeCertificate();
            using (var store = new X509Store("My", StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(certificate);
            }

            var received = new BlockingCollectionOfMessages();
            var port = SyslogEngineTests.FreePort();
            var server = new TlsSyslogServer("127.0.0.1", port, 2048, received.Add, CancellationToken.None)
                .WithServerCertificationParams("My", certificate.Thumbprint.ToLower());
            // Mono's store keeps no private key with the certificate: give the server the one with its key.
            typeof(TlsSyslogServer).GetField("certification", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(server, certificate);
            server.Start();
            try
            {
                using (var client = new TcpClient("127.0.0.1", port))
                using (var tls = new SslStream(client.GetStream(), false, (s, c, ch, e) => true))
                {
                    tls.AuthenticateAsClient("localhost");
                    var frame = Encoding.ASCII.GetBytes("11 <134>secure<134>plain\n");
                    tls.Write(frame, 0, frame.Length);
                    tls.Flush();
                    Assert.Equal("secure", received.Take().Text);
                    Assert.Equal("plain", received.Take().Text);
                }
            }
            finally
            {
                server.Stop();
            }

            Assert.Throws<ArgumentException>(() => new TlsSyslogServer("127.0.0.1", port, 2048, received.Add, CancellationToken.None)
                .WithServerCertificationParams("My", "00"));
        }

        private class BlockingCollectionOfMessages
        {
            private readonly System.Collections.Concurrent.BlockingCollection<ISyslogMessage> queue = new System.Collections.Concurrent.BlockingCollection<ISyslogMessage>();

            public void Add(object sender, MessageReceivedEventArgs args) => queue.Add(args.Message);

            public ISyslogMessage Take()
            {
                Assert.True(queue.TryTake(out var message, 10000));
                return message;
            }
        }
    }
}
