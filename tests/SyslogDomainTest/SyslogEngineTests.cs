/*
 * Runs the syslog engine and its parts as the service does and checks what they write: one
 * CSV-style log file per sender for UDP and TCP input, octet-counted and newline TCP framing with
 * a size cut, and draining of queued messages on stop. It also checks cron matching and the
 * per-host statistics file with its rotation. NewFolder and FreePort are shared with the other
 * test classes for temp folders and ports.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ALog.Application.SyslogEngine;
using ALog.Application.SyslogEngine.ApplicationData;
using ALog.Domain.LogTargets.Syslog;
using ALog.Domain.LogTargets.Syslog.Core;
using ALog.Domain.LogTargets.Syslog.Statistics;
using ALog.Domain.TaskFoundation.Cron;
using Xunit;

namespace SyslogDomainTest
{
    public class SyslogEngineTests
    {
        internal static string NewFolder()
        {
            // A GUID in the name keeps folders from separate tests and runs apart; nothing deletes
            // them.
            var path = Path.Combine(Path.GetTempPath(), "syslogtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        internal static int FreePort()
        {
            // Port 0 makes the OS choose; stopping the listener frees the port for the caller,
            // which binds it later for UDP and TCP.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        // Runs the engine as the service does (Setup, receive, TearDown) and returns the output files by sender.
        private static string[][] RunEngine(Action<int> send)
        {
            var root = NewFolder();
            var port = FreePort();
            var appData = new DalvirenAppData(root);
            appData.Initialize(new InitAppData(port));
            var engine = new SyslogEngine(appData);
            // Setup starts the listeners; TearDown in finally runs even when send throws, so the
            // port is freed.
            engine.Setup();
            try
            {
                send(port);
                // One second for the engine to receive and write before it is torn down.
                Thread.Sleep(1000);
            }
            finally
            {
                engine.TearDown("test");
            }
            // The internal log must record that teardown completed.
            Assert.Contains("teardown finished.", File.ReadAllText(Path.Combine(root, "log", "internal.log")));
            // Sorting by path orders files by sender address; each file becomes an array of its
            // name followed by its lines.
            return Directory.GetFiles(Path.Combine(root, "output", "Default")).OrderBy(f => f)
                .Select(f => new[] { Path.GetFileName(f) }.Concat(File.ReadAllLines(f)).ToArray()).ToArray();
        }

        [Fact]
        public void UdpLinesLandInOneCsvFilePerSender()
        {
            var files = RunEngine(port =>
            {
                // Each source binds its own loopback address, so the engine sees two senders.
                foreach (var source in new[] { "127.0.0.1", "127.0.0.2" })
                using (var client = new UdpClient(new IPEndPoint(IPAddress.Parse(source), 0)))
                {
                    client.Send(Encoding.ASCII.GetBytes("no priority"), 11, "127.0.0.1", port);
                    for (var i = 0; i < 3; i++)
                    {
                        var line = Encoding.ASCII.GetBytes($"<134>line {i} from {source}");
                        client.Send(line, line.Length, "127.0.0.1", port);
                    }
                }
            });

            Assert.Equal(2, files.Length);
            Assert.EndsWith("-127.0.0.1.log", files[0][0]);
            Assert.EndsWith("-127.0.0.2.log", files[1][0]);
            // Four entries are the file name plus three rows.
            Assert.Equal(4, files[1].Length);
            // An optional BOM, then date and time; <134> is 134 = 16×8 + 6, facility 16 local0 and
            // severity 6 Informational.
            Assert.Matches("^\uFEFF?\"\\d{4}/\\d\\d/\\d\\d [\\d:.]+\",\"Informational\",\"local0\",\"line 0 from 127.0.0.2\"$", files[1][1]);
        }

        [Fact]
        public void TcpReadsOctetCountedAndNewlineFrames()
        {
            var files = RunEngine(port =>
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    // "17 " counts the 17 bytes of <13>octet one two (4 + 13); "13 " counts
                    // <11>octet two (4 + 9); the last frame has no count and ends at \n. <13> is
                    // user Notice (1×8+5), <11> user Error (8+3), <14> user Informational (8+6).
                    var frames = Encoding.ASCII.GetBytes("17 <13>octet one two13 <11>octet two<14>newline three\n");
                    client.GetStream().Write(frames, 0, frames.Length);
                }
            });

            var rows = Assert.Single(files).Skip(1).ToArray();
            Assert.Equal(3, rows.Length);
            Assert.EndsWith("\"Notice\",\"User\",\"octet one two\"", rows[0]);
            Assert.EndsWith("\"Error\",\"User\",\"octet two\"", rows[1]);
            Assert.EndsWith("\"Informational\",\"User\",\"newline three\"", rows[2]);
        }

        [Fact]
        public void TcpOctetCountedFrameIsCutAtMaxFrameSize()
        {
            var files = RunEngine(port =>
            {
                using (var client = new TcpClient("127.0.0.1", port))
                {
                    // The frame claims 3000 bytes, <13> plus 2996 x; the next frame, "9
                    // <11>after", is 4 + 5 = 9 bytes.
                    var frames = Encoding.ASCII.GetBytes("3000 <13>" + new string('x', 2996) + "9 <11>after");
                    client.GetStream().Write(frames, 0, frames.Length);
                }
            });

            var rows = Assert.Single(files).Skip(1).ToArray();
            Assert.Equal(2, rows.Length);
            // Only 2044 x remain; with the 4-byte <13> that is 2048 bytes, the size at which the
            // frame is cut, and the bytes past it do not spoil the next frame.
            Assert.EndsWith("\"Notice\",\"User\",\"" + new string('x', 2044) + "\"", rows[0]);
            Assert.EndsWith("\"Error\",\"User\",\"after\"", rows[1]);
        }

        [Fact]
        public void MessagesStillQueuedAtStopAreWritten()
        {
            var root = NewFolder();
            var appData = new DalvirenAppData(root);
            appData.Initialize(new InitAppData(FreePort()));
            var config = appData.ReadServerConfig();
            config.OutputRoot = appData.Output;
            config.StatisticFilePath = appData.StatisticFile;
            config.TempFolder = appData.Temp;
            // The process is built directly rather than through SyslogEngine, so the config's
            // output, statistics and temp paths are set by hand.
            var process = new SyslogServerMainProcess(config, appData.ReadAppenderConfig());
            process.Start();
            var sender = new IPEndPoint(IPAddress.Loopback, 514);
            for (var i = 0; i < 2000; i++)
            {
                process.MessageReceiver(this, new MessageReceivedEventArgs(new SyslogMessageEx(DateTime.Now, sender, Encoding.ASCII.GetBytes($"<134>line {i}"))));
            }
            // Stop is called right after queuing; the assertion below needs all 2000 lines written
            // by the time it returns.
            process.Stop();

            Assert.Equal(2000, File.ReadAllLines(Assert.Single(Directory.GetFiles(Path.Combine(root, "output", "Default")))).Length);
        }

        [Fact]
        public void CronScheduleMatchesFiveFieldAndShortExpressions()
        {
            // Minute 30 of any hour matches; minute 31 does not.
            var halfPast = new CronSchedule("30 * * * *");
            Assert.True(halfPast.IsTime(new DateTime(2026, 12, 18, 10, 30, 0)));
            Assert.False(halfPast.IsTime(new DateTime(2026, 12, 18, 10, 31, 0)));

            // The short form with one field is accepted and matches every minute.
            var everyMinute = new CronSchedule("*/1");
            Assert.True(everyMinute.IsTime(new DateTime(2026, 12, 18, 10, 31, 0)));

            // Hours 9-17 in steps of 4 give 9, 13 and 17, and 1-5 are Monday to Friday; so 13:00
            // on a weekday matches, and neither 11:00 nor a weekend day does.
            var weekdays = new CronSchedule("0 9-17/4 * * 1-5");
            Assert.True(weekdays.IsTime(new DateTime(2026, 12, 18, 13, 0, 0)));   // Friday
            Assert.False(weekdays.IsTime(new DateTime(2026, 12, 19, 13, 0, 0)));  // Saturday
            Assert.False(weekdays.IsTime(new DateTime(2026, 12, 18, 11, 0, 0)));

            // Minute 61 is out of range and the constructor throws; a six-field expression is
            // reported invalid by IsValid.
            Assert.Throws<ArgumentException>(() => new CronSchedule("61 * * * *"));
            Assert.False(halfPast.IsValid("* * * * * *"));
        }

        [Fact]
        public void StatisticsFileCountsEachHost()
        {
            var folder = NewFolder();
            var path = Path.Combine(folder, "host_statistics.csv");
            var collector = new HostStatisticCollectorManager();
            var writer = new StatisticsFileWriter(collector, path, folder, new ALog.Domain.Common.NullLog());
            var now = DateTime.Now;
            // 1048576 + 524288 = 1572864 bytes, which is 1.5 × 1048576 and is shown as 1.500MB; 7
            // bytes round to 0.000MB at three decimals.
            collector.AggregateReadByte("127.0.0.1", now, 1048576);
            collector.AggregateReadByte("127.0.0.1", now, 524288);
            collector.AggregateReadByte("127.0.0.2", now, 7);
            writer.Write();

            var text = File.ReadAllText(path);
            Assert.Contains($"\"127.0.0.1\",\"{now:yyyy/MM/dd}\",\"1.500MB\"", text);
            Assert.Contains($"\"127.0.0.2\",\"{now:yyyy/MM/dd}\",\"0.000MB\"", text);

            // Rotate leaves exactly one file under the old subfolder of the folder passed to the
            // writer.
            writer.Rotate();
            Assert.Single(Directory.GetFiles(Path.Combine(folder, "old")));
        }
    }
}
