/*
 * Drives install, uninstall, pause and resume through Program.Main and checks what each leaves
 * behind: the config file, the AppRoot registry value, whether the service exists, and whether the
 * syslog port receives or is released. Each test gets a fresh service name, data folder and free
 * port from the field initializers. The constructor points SCM_STANDIN_DIR at a new folder before
 * any command runs, and Dispose uninstalls afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Wnet;
using Xunit;
using static SyslogDomainTest.ProgramTests;

namespace SyslogDomainTest
{
    // install/uninstall/pause/resume through Program.Main against the service-manager stand-in (stubs/advapi32),
    // whose folder is a temp folder here; the registry is Mono's.
    [Collection("Console")]
    public class ServiceCommandTests : IDisposable
    {
        /// <summary>
        /// Eight hex digits of a new GUID make the name unique per test, since xUnit builds a new
        /// instance for each test.
        /// </summary>
        readonly string name = "SyslogTest" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string dir = SyslogEngineTests.NewFolder();
        readonly int port = SyslogEngineTests.FreePort();

        public ServiceCommandTests()
        {
            Environment.SetEnvironmentVariable("SCM_STANDIN_DIR", SyslogEngineTests.NewFolder());
        }

        public void Dispose()
        {
            // Runs even after a test that already uninstalled or never installed; its exit code is
            // not checked.
            Run("uninstall");
        }

        static (int, string, string) Run(params string[] args) => RunMain(args);

        static string AppRoot(string service)
        {
            // Reads the value from the registry directly; the tests expect null after a failed
            // install or after uninstall removed the key.
            return new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, @"Software\Britera\ALog\DALVIRENHost\" + service).ReadStringValue("AppRoot");
        }

        void Install(params string[] more)
        {
            // -s, -d and -w carry the name, folder and port, and extra switches such as -b are
            // appended; stderr becomes the assertion message.
            var (code, _, error) = Run(new[] { "install", "-s", name, "-d", dir, "-w", port.ToString() }.Concat(more).ToArray());
            Assert.True(code == 0, error);
        }

        // Sends a line every half second until one lands under output/.
        bool Receives()
        {
            using (var client = new UdpClient())
            {
                for (var i = 0; i < 60; i++)
                {
                    // <13> is the priority prefix, and 8 is the byte length of the eight ASCII
                    // characters.
                    client.Send(Encoding.ASCII.GetBytes("<13>ping"), 8, "127.0.0.1", port);
                    Thread.Sleep(500);
                    // Any .log file anywhere under output/ counts, so the sender subfolder name
                    // does not matter; 60 tries at 500 ms give about 30 seconds.
                    if (Directory.GetFiles(Path.Combine(dir, "output"), "*.log", SearchOption.AllDirectories).Any())
                        return true;
                }
            }
            return false;
        }

        bool PortFree()
        {
            try
            {
                // Binding the port on all addresses succeeds only once nothing holds it; a
                // SocketException means the service still listens.
                new UdpClient(new IPEndPoint(IPAddress.Any, port)).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        [Fact]
        public void InstallWritesConfigAndRegistryAndStartsTheService()
        {
            // In these tests install with -b is followed by receiving at once, while
            // ResumeStartsTheService installs without -b and runs resume before receiving.
            Install("-b");
            var config = File.ReadAllText(Path.Combine(dir, "config", "dalviren_config.xml"));
            Assert.Contains($"<UdpPort>{port}</UdpPort>", config);
            Assert.Contains($"<TcpPort>{port}</TcpPort>", config);
            Assert.Equal(dir, AppRoot(name));
            Assert.True(Receives());

            var other = SyslogEngineTests.NewFolder();
            // A second install with another name and folder and no -w still succeeds and gets its
            // own key and service.
            Assert.Equal(0, Run("install", "-s", name + "b", "-d", other).Item1);
            Assert.Equal(other, AppRoot(name + "b"));
            Assert.True(new WindowsServiceManager().ServiceExists(name + "b"));
        }

        [Fact]
        public void InstallWithABadPortRegistersNothing()
        {
            var (code, _, error) = Run("install", "-s", name, "-d", dir, "-w", "abc");
            Assert.Equal(2, code);
            Assert.Contains("invalid port number", error);
            // Exit code 2 comes with no registry key and no service, so the port is rejected
            // before anything is written.
            Assert.Null(AppRoot(name));
            Assert.False(new WindowsServiceManager().ServiceExists(name));
        }

        [Fact]
        public void PauseStopsTheService()
        {
            Install("-b");
            Assert.True(Receives());
            Assert.Equal(0, Run("pause").Item1);
            Assert.True(PortFree());
            // The data folder's internal log shows the engine's teardown ran when the service was
            // paused.
            Assert.Contains("teardown finished.", File.ReadAllText(Path.Combine(dir, "log", "internal.log")));
        }

        [Fact]
        public void ResumeStartsTheService()
        {
            Install();
            Assert.Equal(0, Run("resume").Item1);
            Assert.True(Receives());
        }

        [Fact]
        public void UninstallStopsAndRemovesTheServiceAndItsKey()
        {
            Install("-b");
            Assert.True(Receives());
            Assert.Equal(0, Run("uninstall").Item1);
            Assert.True(PortFree());
            Assert.False(new WindowsServiceManager().ServiceExists(name));
            // After uninstall, the service is gone and its key no longer yields an AppRoot.
            Assert.Null(AppRoot(name));
        }
    }
}
