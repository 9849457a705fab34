/*
 * Runs the compute engine host's Program.Main in-process by reflection and checks the help, enc
 * and unknown-subcommand paths by exit code and captured text. RunMain is shared with the other
 * test classes in the Console collection. It swaps the process-wide Console writers, and xUnit
 * does not run tests of one collection in parallel.
 */
using System;
using System.IO;
using System.Reflection;
using ALog.Domain.Common.Utilities;
using Xunit;

namespace SyslogDomainTest
{
    [Collection("Console")]
    public class ProgramTests
    {
        internal static (int, string, string) RunMain(params string[] args)
        {
            // Main is non-public, so it is found by name in the assembly that holds DisplayHelp;
            // it takes the args array as its one parameter and returns an int.
            var main = typeof(ALog.UI.ComputeEngineHost.SubCommands.DisplayHelp).Assembly
                .GetType("ALog.UI.ComputeEngineHost.Program")
                .GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            // The writers in place before the call are saved, so finally restores them even when
            // Main throws.
            var (stdout, stderr) = (Console.Out, Console.Error);
            var (output, error) = (new StringWriter(), new StringWriter());
            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                // Program.Main puts its I18N in the thread's logical call context; a thread of its own keeps it from later tests.
                var code = 0;
                // A thread exception from Main surfaces through Invoke on that thread, not on the
                // caller.
                var thread = new System.Threading.Thread(() => code = (int)main.Invoke(null, new object[] { args }));
                thread.Start();
                thread.Join();
                // The tuple is exit code, stdout text and stderr text.
                return (code, output.ToString(), error.ToString());
            }
            finally
            {
                Console.SetOut(stdout);
                Console.SetError(stderr);
            }
        }

        [Fact]
        public void HelpListsSubcommandsAndShowsUsage()
        {
            var (code, output, _) = RunMain("help");
            Assert.Equal(0, code);
            foreach (var name in new[] { "dalviren", "install", "uninstall", "resume", "pause", "help", "enc" })
            {
                // Each subcommand must appear on its own line, indented by three spaces and ended
                // by \n.
                Assert.Contains("   " + name + "\n", output);
            }

            (_, output, _) = RunMain("help", "install");
            Assert.Contains("--port", output);
            Assert.Contains("--datadir", output);

            (_, output, _) = RunMain("help", "nosuch");
            // An unknown name after help goes to stdout with the help exit path.
            Assert.Contains("subcommand not found. [nosuch]", output);
        }

        [Fact]
        public void EncEncryptsSoThatDecryptGivesTheTextBack()
        {
            var (code, output, _) = RunMain("enc", "hello");
            Assert.Equal(0, code);
            Assert.Equal("hello", EncryptUtil.Decrypt(output.Trim()));

            (code, _, _) = RunMain("enc");
            // enc with no text to encrypt exits with 2, while an unknown subcommand exits with 1.
            Assert.Equal(2, code);
        }

        [Fact]
        public void UnknownSubcommandIsAnError()
        {
            var (code, _, error) = RunMain("nosuch");
            Assert.Equal(1, code);
            Assert.Contains("subcommand not found. [nosuch]", error);
        }
    }
}
