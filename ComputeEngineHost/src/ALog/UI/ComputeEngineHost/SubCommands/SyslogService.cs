/*
 * Implements the "dalviren" subcommand, which hosts the syslog engine either as a Windows service
 * or inside a debug window. Execute detaches from any attached console and parses the optional
 * service name and debug flag. It then reads the application root directory from an HKLM key built
 * from the service name and builds the engine from the app data in that directory. The debug path
 * adds a debug logger and runs a WinForms message loop. Otherwise the engine is wrapped in a
 * service and handed to ServiceBase.Run, which blocks until the service stops.
 */
using ALog.Application.SyslogEngine;
using ALog.Application.SyslogEngine.ApplicationData;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using ALog.UI.SyslogServiceHost;
using ALog.UI.SyslogServiceHost.DebugCode;
using System.ServiceProcess;
using CommandLine;

namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class SyslogService : ISubCommand
    {
        private class Options
        {
            [Option("svc_name", Required = false)]
            public string ServiceName { get; set; }

            [Option("debug_form", Required = false, HelpText = "Host the engine in the debug window instead of as a service.")]
            public bool DebugForm { get; set; }
        }
        private readonly Options opts;

        public SyslogService()
        {
            this.opts = new Options();
        }

        public string Name { get { return "dalviren"; } }

        public string Usage
        {
            get { return DisplayHelp.CreateSubcommandHelp(Name, "Start syslog service host.", opts); }
        }

        public ProcessExitCode Execute(string[] args)
        {
            ProcessApi.FreeConsoleIfAttached();

            Parser.Default.ParseArguments(args, opts);
            var serviceName = opts.ServiceName;

            // Without svc_name, serviceName is null and concatenates as empty, so the key is
            // InstRegKey alone.
            var subKeyName = AppDefine.SyslogReceiver.InstRegKey + serviceName;
            var appRootDirPath = new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, subKeyName).ReadStringValue(AppDefine.SyslogReceiver.AppRootRegValue);
            // App data lives directly in the registered root directory.
            var appDataDirPath = appRootDirPath;

            var appData = new DalvirenAppData(appDataDirPath);

            var engine = new SyslogEngine(appData);

            if (opts.DebugForm)
            {
                InternalLog.AddDebugLogger();
                // Blocks until the debug form closes, then returns Ok.
                System.Windows.Forms.Application.Run(new SyslogEngineHostDebugForm(engine));
                return ProcessExitCode.Ok;
            }

            var syslogEngineService = new SyslogEngineService(engine);

            ServiceBase.Run(new ServiceBase[] { syslogEngineService });

            return ProcessExitCode.Ok;
        }
    }
}
