/*
 * Runs an SnmpServer on a free loopback UDP port, sends it fixed SNMP datagrams, and checks the
 * syslog messages it hands on and the lines it logs. It covers v1, v2c and v3 traps, an inform
 * with its response, a long string, a wrong community, a malformed datagram, and a MIB folder that
 * fails to load. Run owns the server's lifetime for each test: it picks the port, starts the
 * server, lets the test send, waits for the expected count, then stops the server. ListLog records
 * every log call so the tests can search the text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities.Syslog;
using ALog.Domain.LogTargets.Syslog;
using ALog.Domain.LogTargets.Syslog.Core;
using Lextm.SharpSnmpLib;
using Xunit;

namespace SyslogDomainTest
{
    public class SnmpServerTests
    {
        // Datagrams made by an independent BER/USM encoder: varbinds 1.3.6.1.4.1.8072.2.3.2.1="hello" and .2.2=42,
        // v2 ones with sysUpTime.0=1234 and snmpTrapOID.0=1.3.6.1.4.1.8072.2.3.0.1; v1 enterprise 1.3.6.1.4.1.8072.2.3.
        private const string V1Trap = "305202010004067075626c6963a44506092b06010401bf08020340047f000001020106020101430204d230283014060b2b06010401bf0802030201040568656c6c6f3010060b2b06010401bf080203020202012a";
        private const string V2Trap = "306b02010104067075626c6963a75e0201070201000201003053300e06082b06010201010300430204d23019060a2b060106030101040100060b2b06010401bf08020300013014060b2b06010401bf0802030201040568656c6c6f3010060b2b06010401bf080203020202012a";
        private const string Inform = "306b02010104067075626c6963a65e0201080201000201003053300e06082b06010201010300430204d23019060a2b060106030101040100060b2b06010401bf08020300013014060b2b06010401bf0802030201040568656c6c6f3010060b2b06010401bf080203020202012a";
        private const string WrongCommunity = "306c020101040770726976617465a75e0201090201000201003053300e06082b06010201010300430204d23019060a2b060106030101040100060b2b06010401bf08020300013014060b2b06010401bf0802030201040568656c6c6f3010060b2b06010401bf080203020202012a";
        // v3 authPriv (HMAC-SHA-96, AES-128), engine 8000000001020304: user "alice" / "mallory", pass phrases authpass1 and privpass1.
        private const string V3Trap = "3081b6020103300e02014d020300ffe30401030201030431302f040880000000010203040201030201640405616c696365040c58b55eb8a75331e3204de10904080102030405060708046e5d96742ec9189f7ee7396dbba995e5028d80215f7b55df9cc3ee2d766bcfcb082f6baadec7c6ad1f9b57fff302b4dccf17d79155e9725202dc1d2a7e6fb43ebe9548e2cd27f290271ccc99a8b98739f0d8210e4b3adfade472e870b1714f0c298f045e785a395790f7f5a46e4e1c";
        // v2c trap whose one varbind .2.1 is an OCTET STRING of 130 "x", so its length takes the two bytes 81 82.
        private static readonly string LongStringTrap = "3081da02010104067075626c6963a781cc0201070201000201003081c0300e06082b06010201010300430204d23019060a2b060106030101040100060b2b06010401bf0802030001308192060b2b06010401bf0802030201048182"
            + string.Concat(Enumerable.Repeat("78", 130));
        /// <summary>
        /// Sent together with V3Trap in the v3 test; the user it names is not configured, so the
        /// server should only log it.
        /// </summary>
        private const string V3UnknownUser = "3081b8020103300e02014d020300ffe3040103020103043330310408800000000102030402010302016404076d616c6c6f7279040c7ef09b577a5cab01a7889e6804080102030405060708046e5d96742ec9189f7ee7396dbba995e5028d80215f7b55df9cc3ee2d766bcfcb082f6baadec7c6ad1f9b57fff302b4dccf17d79155e9725202dc1d2a7e6fb43ebe9548e2cd27f290271ccc99a8b98739f0d8210e4b3adfade472e870b1714f0c298f045e785a395790f7f5a46e4e1c";

        /// <summary>
        /// Turns every log call into one line in a thread-safe queue, so lines can be added while
        /// the test thread reads them.
        /// </summary>
        private class ListLog : IInternalLog
        {
            public readonly ConcurrentQueue<string> Lines = new ConcurrentQueue<string>();
            /// <summary>
            /// string.Format runs only when there are arguments, so a text without arguments but
            /// with braces is kept as it is.
            /// </summary>
            public void Info(string format, params object[] args) => Lines.Enqueue(args.Length == 0 ? format : string.Format(format, args));
            public void Debug(string format, params object[] args) => Info(format, args);
            public void Trace(string format, params object[] args) => Info(format, args);
            /// <summary>
            /// Records only the id text; the arguments are dropped.
            /// </summary>
            public void LogMessage(MessageID id, params object[] args) => Info(id.ToString());
            public void LogMessage(MessageID id, Exception ex, params object[] args) => Info(id + " " + ex);
            /// <summary>
            /// Joins all lines with \n so a test can search the whole log with one Contains.
            /// </summary>
            public string All => string.Join("\n", Lines);
        }

        // Starts an SnmpServer on a free loopback port, lets send use it, and returns the messages handed on.
        private static List<SyslogMessageEx> Run(SnmpConfig config, ListLog log, Action<UdpClient, IPEndPoint> send, int expected = 0)
        {
            // Enabled is forced on, so any config a test passes is served.
            config.Enabled = true;
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                // Port 0 lets the OS pick a free loopback port; the probe is closed before the
                // server binds that port.
                config.Port = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
            var messages = new ConcurrentQueue<SyslogMessageEx>();
            // Each handed-on message is cast to SyslogMessageEx; the queue is concurrent because
            // the callback may run on a thread other than the test's.
            var server = new SnmpServer("127.0.0.1", config, (s, e) => messages.Enqueue((SyslogMessageEx)e.Message), log);
            server.Start();
            try
            {
                using (var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    send(client, new IPEndPoint(IPAddress.Loopback, config.Port));
                    // Waits up to 10 s for the expected count. With expected 0 it returns at once,
                    // and the 300 ms sleep then gives unwanted messages time to show up, which is
                    // how WrongCommunityIsDropped sees none.
                    SpinWait.SpinUntil(() => messages.Count >= expected, 10000);
                    Thread.Sleep(300);
                }
            }
            finally
            {
                // Stop runs in finally, so the port is released even when send throws.
                server.Stop();
            }
            return messages.ToList();
        }

        private static void Send(UdpClient client, IPEndPoint server, params string[] hexes)
        {
            // ByteTool.Convert turns each hex string into bytes, and each string goes out as a
            // datagram of its own.
            foreach (var bytes in hexes.Select(ByteTool.Convert))
            {
                client.Send(bytes, bytes.Length, server);
            }
        }

        [Fact]
        public void V1AndV2cTrapsArriveAsLocal0Messages()
        {
            // The assertions read messages by index, so the 200 ms pause lets the V1 trap be
            // handed on before the V2 one.
            var messages = Run(new SnmpConfig(), new ListLog(), (c, s) => { Send(c, s, V1Trap); Thread.Sleep(200); Send(c, s, V2Trap); }, 2);

            Assert.Equal(2, messages.Count);
            // Both versions map to facility local0 and severity Informational.
            Assert.All(messages, m => Assert.Equal((int)Facility.FacilityValue.local0, m.Facility.ToInt()));
            Assert.All(messages, m => Assert.Equal("Informational", m.Severity.ToString()));
            // The text has the sender address after a space, then version, user, enterprise,
            // uptime and for v1 the generic and specific trap fields, then each varbind as
            // name=value.
            Assert.Matches(@" 127\.0\.0\.1 Trap received\. Ver=V1 User=public Enterprise=iso\.3\.6\.1\.4\.1\.8072\.2\.3 UpTime=1234 Generic=EnterpriseSpecific Specific=1 "
                + @"iso\.3\.6\.1\.4\.1\.8072\.2\.3\.2\.1=""hello"" iso\.3\.6\.1\.4\.1\.8072\.2\.3\.2\.2=42$", messages[0].Text);
            Assert.Matches(@" Trap received\. Ver=V2 User=public Enterprise=iso\.3\.6\.1\.4\.1\.8072\.2\.3\.0\.1 UpTime=1234 "
                + @"iso\.3\.6\.1\.4\.1\.8072\.2\.3\.2\.1=""hello"" iso\.3\.6\.1\.4\.1\.8072\.2\.3\.2\.2=42$", messages[1].Text);
        }

        [Fact]
        public void OctetStringLongerThan127BytesIsDecodedWhole()
        {
            var messages = Run(new SnmpConfig(), new ListLog(), (c, s) => Send(c, s, LongStringTrap), 1);

            // The whole 130-character value must end the text, so decoding did not stop at the
            // first length byte.
            Assert.EndsWith($" iso.3.6.1.4.1.8072.2.3.2.1=\"{new string('x', 130)}\"", Assert.Single(messages).Text, StringComparison.Ordinal);
        }

        [Fact]
        public void InformIsAnsweredWithItsResponse()
        {
            byte[] response = null;
            var messages = Run(new SnmpConfig(), new ListLog(), (c, s) =>
            {
                Send(c, s, Inform);
                // The timeout makes Receive throw instead of blocking forever if no response
                // comes, and that exception fails the test through Run.
                c.Client.ReceiveTimeout = 10000;
                var from = new IPEndPoint(IPAddress.Any, 0);
                response = c.Receive(ref from);
            }, 1);

            // An inform is reported like a trap but as Inform received.
            Assert.Contains(" Inform received. Ver=V2 User=public Enterprise=iso.3.6.1.4.1.8072.2.3.0.1", Assert.Single(messages).Text);
            // The Response PDU (0xA2) carries the inform's request ID and variable bindings.
            Assert.Equal(Inform.Replace("a65e", "a25e"), BitConverter.ToString(response).Replace("-", "").ToLowerInvariant());
        }

        [Fact]
        public void WrongCommunityIsDropped()
        {
            // expected stays 0, so Run only waits its 300 ms before the empty check.
            var messages = Run(new SnmpConfig(), new ListLog(), (c, s) => Send(c, s, WrongCommunity));

            Assert.Empty(messages);
        }

        [Fact]
        public void V3TrapOfConfiguredUserIsAcceptedUnknownUserIsNot()
        {
            var config = new SnmpConfig();
            // Only alice is configured, with the engine id and the SHA and AES pass phrases named
            // in the comment above V3Trap.
            config.Users.Add(new SnmpUser
            {
                UserName = "alice", EngineId = { "8000000001020304" }, AccountMode = SnmpAccountMode.AuthPriv,
                AuthType = SnmpAuthType.SHA, AuthPassphrase = "authpass1", PrivacyType = SnmpPrivacyType.AES, PrivacyPassphrase = "privpass1",
            });
            var log = new ListLog();
            // The unknown user's datagram goes first; with expected 1 the one message must come
            // from V3Trap, and the unknown one leaves only a log line naming mallory.
            var messages = Run(config, log, (c, s) => Send(c, s, V3UnknownUser, V3Trap), 1);

            Assert.Contains(" Ver=V3 User=alice Enterprise=iso.3.6.1.4.1.8072.2.3.0.1 UpTime=1234 ", Assert.Single(messages).Text);
            Assert.Contains("unknown SNMPv3 user: mallory", log.All);
        }

        [Fact]
        public void MalformedDatagramIsLoggedAndReceivingGoesOn()
        {
            var log = new ListLog();
            // The first datagram is the malformed one; V2Trap after it must still arrive, so one
            // bad datagram does not end the receive loop.
            var messages = Run(new SnmpConfig(), log, (c, s) => Send(c, s, "30050201", V2Trap), 1);

            Assert.Single(messages);
            Assert.Contains("Exception occurred: ", log.All);
        }

        [Fact]
        public void MibFileThatCannotBeCompiledIsReportedFailed()
        {
            var folder = SyslogEngineTests.NewFolder();
            var mib = Path.Combine(folder, "TEST-MIB.txt");
            // A module that has only its header and END, placed as the one file in the folder
            // given as MibExternalLibDir.
            File.WriteAllText(mib, "TEST-MIB DEFINITIONS ::= BEGIN\nEND\n");
            var log = new ListLog();
            // Nothing is sent; the MIB folder is read when the server starts, and that is where
            // the failure is logged.
            Run(new SnmpConfig { MibExternalLibDir = folder }, log, (c, s) => { });

            Assert.Contains($"\t[Lib:{mib}][Message:", log.All);
            // The tab-led line names the file and its error message, and the count of loaded files
            // stays 0.
            Assert.Contains("[LoadedFiles:0]", log.All);
        }
    }
}
