/*
 * Checks that the TLS syslog server completes a handshake with a certificate it finds in the
 * machine store by store name and thumbprint, and then splits octet-counted and newline frames
 * from the decrypted stream. A certificate is made with openssl and imported with Mono's certmgr
 * on each run. Received messages pass through a blocking queue, so the test thread can wait for
 * each one with a timeout. A thumbprint matching no certificate must be rejected when the server
 * is configured.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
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
        // A self-signed test certificate made with openssl, put with its key into Mono's machine store
        // as README says; returns its thumbprint.
        private static string PutCertificateInStore()
        {
            var folder = SyslogEngineTests.NewFolder();
            void Run(string program, string args)
            {
                // Both output streams are read to the end before WaitForExit, so a full pipe
                // cannot stall the child process; a nonzero exit fails the test.
                var info = new ProcessStartInfo(program, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
                using (var p = Process.Start(info))
                {
                    p.StandardOutput.ReadToEnd();
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    Assert.Equal(0, p.ExitCode);
                }
            }
            // A self-signed RSA certificate for CN=localhost, valid one day, with an unencrypted
            // key.
            Run("openssl", $"req -x509 -newkey rsa:2048 -nodes -subj /CN=localhost -days 1 -keyout {folder}/key.pem -out {folder}/cert.pem");
            // Bundles the key and certificate as PKCS#12 under the password test, which certmgr is
            // given below.
            Run("openssl", $"pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -passout pass:test -inkey {folder}/key.pem -in {folder}/cert.pem -out {folder}/cert.pfx");
            Run("openssl", $"x509 -in {folder}/cert.pem -outform der -out {folder}/cert.cer");
            // -m puts the certificate in the machine My store, the store name later passed to the
            // server.
            Run("certmgr", $"-add -c -m My {folder}/cert.cer");
            // Importing the PFX gives the stored certificate its private key, which the server
            // needs for the handshake.
            Run("certmgr", $"-importKey -c -m -p test My {folder}/cert.pfx");
            // The thumbprint of the DER file identifies the same certificate that went into the
            // store.
            return new X509Certificate2(Path.Combine(folder, "cert.cer")).Thumbprint;
        }

        [Fact]
        public void TlsFramesArriveAfterTheHandshake()
        {
            var thumbprint = PutCertificateInStore();

            var received = new BlockingCollectionOfMessages();
            var port = SyslogEngineTests.FreePort();
            // 2048 is passed as the frame size limit; the thumbprint goes in lower case, so the
            // store lookup accepts that case.
            var server = new TlsSyslogServer("127.0.0.1", port, 2048, received.Add, CancellationToken.None)
                .WithServerCertificationParams("My", thumbprint.ToLower());
            server.Start();
            try
            {
                // The client's validation callback accepts any certificate, since the test
                // certificate is self-signed.
                using (var client = new TcpClient("127.0.0.1", port))
                using (var tls = new SslStream(client.GetStream(), false, (s, c, ch, e) => true))
                {
                    tls.AuthenticateAsClient("localhost");
                    // "11 " counts <134>secure (5 + 6 bytes); <134>plain is ended by \n.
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

            // A thumbprint matching no stored certificate makes the configuration call throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => new TlsSyslogServer("127.0.0.1", port, 2048, received.Add, CancellationToken.None)
                .WithServerCertificationParams("My", "00"));
        }

        private class BlockingCollectionOfMessages
        {
            /// <summary>
            /// Bridges the server's callback and the test thread; Add may be called from a server
            /// thread while Take waits.
            /// </summary>
            private readonly System.Collections.Concurrent.BlockingCollection<ISyslogMessage> queue = new System.Collections.Concurrent.BlockingCollection<ISyslogMessage>();

            public void Add(object sender, MessageReceivedEventArgs args) => queue.Add(args.Message);

            public ISyslogMessage Take()
            {
                // TryTake with 10000 ms fails the test instead of hanging when a message never
                // arrives.
                Assert.True(queue.TryTake(out var message, 10000));
                return message;
            }
        }
    }
}
