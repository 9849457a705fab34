/*
 * Starts the program's dalviren subcommand with --debug_form on its own thread, against a fresh
 * app folder whose path is written under a per-test registry key, then polls the open form until
 * its debug tab is enabled and its log box shows the setup trace. It then closes the form through
 * the form's own message loop, checks the exit code, and checks that the internal log records
 * setup before teardown. The registry key is deleted in every case.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ALog.Application.SyslogEngine;
using ALog.Application.SyslogEngine.ApplicationData;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.UI.SyslogServiceHost.DebugCode;
using Xunit;

namespace SyslogDomainTest
{
    // Needs an X display (run under xvfb-run).
    [Collection("Console")]
    public class DebugFormTests
    {
        [Fact]
        public void DebugFormRunsSetupShowsItsTraceAndTearsDownOnClose()
        {
            var root = SyslogEngineTests.NewFolder();
            // The folder gets its config for a free port, so the engine's listener does not
            // collide with other tests.
            new DalvirenAppData(root).Initialize(new InitAppData(SyslogEngineTests.FreePort()));
            var service = "debugform-" + Guid.NewGuid().ToString("N");
            // The key is the install key plus a unique service name; its AppRoot value points at
            // root, and the same name is passed to the program as --svc_name.
            var key = new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, AppDefine.SyslogReceiver.InstRegKey + service);
            key.WriteStringValue(AppDefine.SyslogReceiver.AppRootRegValue, root);
            try
            {
                var code = -1;
                Exception error = null;
                // RunMain captures the console and returns a tuple whose first item is Main's exit
                // code; an exception is kept in error so the poll loop can show it.
                var ui = new Thread(() =>
                {
                    try { code = ProgramTests.RunMain("dalviren", "--svc_name", service, "--debug_form").Item1; }
                    catch (Exception ex) { error = ex; }
                });
                // Windows Forms needs a single-threaded apartment on the thread that runs the
                // form's message loop.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();

                // Setup has returned when the tabs are enabled; its trace reaches the log area through the timer.
                Form form = null;
                var ready = false;
                // Polls up to 300 times at 200 ms, about a minute, and stops early once the UI
                // thread ends, for example when RunMain throws.
                for (var i = 0; i < 300 && !ready && ui.IsAlive; i++)
                {
                    Thread.Sleep(200);
                    form = form ?? Application.OpenForms.OfType<SyslogEngineHostDebugForm>().FirstOrDefault();
                    // Controls belong to the UI thread, so they are read through Invoke; form is
                    // kept once found, so the search runs only until it appears.
                    ready = form != null && (bool)form.Invoke(new Func<bool>(() =>
                        form.Controls.Find("tab_Debug", false)[0].Enabled
                        && form.Controls.Find("rtext_LogOutput", false)[0].Text.Contains("setup finished.")));
                }
                // If the form never got ready, the exception caught on the UI thread becomes the
                // assertion message.
                Assert.True(ready, error?.ToString());

                // BeginInvoke queues Close on the UI thread without waiting, so this thread goes
                // on to Join while closing lets Main return.
                form.BeginInvoke(new Action(form.Close));
                Assert.True(ui.Join(60000));
                Assert.Equal(0, code);
                var log = File.ReadAllText(Path.Combine(root, "log", "internal.log"));
                Assert.Matches("(?s)setup finished\\..*teardown finished\\.", log);
            }
            finally
            {
                // Runs even when an assertion fails, so the per-test key does not stay behind.
                key.DeleteKeyTree(false);
            }
        }
    }
}
