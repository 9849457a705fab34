/*
 * Installs the syslog receiver as an auto-start Windows service. It parses the options,
 * initializes the application data folder with the port, records that folder in the registry under
 * the service's name, and registers the service with restart-on-failure actions. It can also start
 * the service at the end. The registry key written here is the one that Pause, Resume and
 * Uninstall enumerate.
 */
using ALog.Application.SyslogEngine;
using ALog.Application.SyslogEngine.ApplicationData;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Wnet;
using System;
using System.IO;
using System.Reflection;
using CommandLine;
using ALog.Domain.Common.Win32;

namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class Install : ISubCommand
    {
        private class Options
        {
            [Option('s', "servicename", Required = false)]
            public string ServiceName { get; set; }

            [Option('d', "datadir", Required = false)]
            public string AppDataFolderPath { get; set; }

            [Option('w', "port", Required = false, DefaultValue = "514")]
            public string Port { get; set; }

            [Option('b', "bootup", Required = false)]
            public bool BootUp { get; set; }
        }

        private readonly Options opts;

        public string Name { get { return "install"; } }

        public string Usage
        {
            get { return DisplayHelp.CreateSubcommandHelp(Name, "Install ALogConverter Syslog service.", opts); }
        }

        public Install()
        {
            this.opts = new Options();
        }

        public ProcessExitCode Execute(string[] args)
        {
            IInternalLog logger = InternalLog.GetLogger();
            logger.Info("Install Start.");

            // Parsing fills the fields of opts; an invalid command line returns exit code 2 before
            // anything is written.
            var result = Parser.Default.ParseArguments(args, opts);
            if (!result)
            {
                Console.Error.WriteLine("ERROR: command line is invalid.");
                return (ProcessExitCode)2;
            }

            // Without --datadir the data lives in "app_data" under the program folder.
            var applicationRootDirPath = this.opts.AppDataFolderPath ?? Path.Combine(Define.PROGRAM_FOLDER_PATH, "app_data");
            var appData = new DalvirenAppData(applicationRootDirPath);
            // Port arrives as text, defaulting to "514", and is parsed here so that a non-numeric
            // value returns exit code 2 before the data folder is initialized.
            if (!int.TryParse(this.opts.Port, out var port))
            {
                Console.Error.WriteLine("ERROR: invalid port number.");
                return (ProcessExitCode)2;
            }
            appData.Initialize(new InitAppData(port));

            var serviceName = this.opts.ServiceName == null ? AppDefine.SyslogReceiver.DALVIREN_SERVICE_NAME : this.opts.ServiceName;

            // save application root to registry.
            var subKey = AppDefine.SyslogReceiver.InstRegKey + serviceName;
            // Pause, Resume and Uninstall enumerate the subkeys under InstRegKey and treat each
            // key name as a service name, so this key is what makes the service visible to them.
            new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, subKey).WriteStringValue(
                AppDefine.SyslogReceiver.AppRootRegValue,
                applicationRootDirPath
            );

            var windowsServiceManager = new WindowsServiceManager();
            // The executable path is quoted so that a path with spaces still works, and the
            // service runs the same executable with the dalviren subcommand and its name.
            var configuration = new WindowsServiceConfiguration()
            {
                BinaryPathName = "\"" + Assembly.GetExecutingAssembly().Location + "\" dalviren --svc_name " + serviceName,
                ServiceName = serviceName,
                DisplayName = AppDefine.SyslogReceiver.DALVIREN_SERVICE_DISPLAY_NAME,
                Description = AppDefine.SyslogReceiver.DALVIREN_SERVICE_DESCRIPTION,
                StartType = WindowsServiceAPI.SERVICE_START.SERVICE_AUTO_START,
                DesiredAccess = WindowsServiceAPI.SERVICE_ACCESS.SERVICE_ALL_ACCESS,
                ErrorControl = WindowsServiceAPI.SERVICE_ERROR.SERVICE_ERROR_NORMAL,
                ServiceType = WindowsServiceAPI.SERVICE_TYPE.SERVICE_WIN32_OWN_PROCESS,
                ServiceStartName = null,
                Password = null,
                FailureActions = new FailureActionsConfiguration()
                {
                    RebootMsg = null,
                    ResetPeriod = 24 * 60 * 60,
                    Command = null,
                    FailureActions = new[]
                    {
                        new WindowsServiceAPI.SC_ACTION()
                        {
                            // The first two failures restart the service after 60000 ms, that is
                            // 60 s, and the third takes no action; the failure count resets after
                            // 24*60*60 = 86400 s, one day.
                            type = WindowsServiceAPI.SC_ACTION_TYPE.SC_ACTION_RESTART,
                            delay = 60000 // ms
                        },
                        new WindowsServiceAPI.SC_ACTION()
                        {
                            type = WindowsServiceAPI.SC_ACTION_TYPE.SC_ACTION_RESTART,
                            delay = 60000 // ms
                        },
                        new WindowsServiceAPI.SC_ACTION()
                        {
                            type = WindowsServiceAPI.SC_ACTION_TYPE.SC_ACTION_NONE,
                        }
                    }
                }
            };
            windowsServiceManager.InstallService(configuration);

            // Starting is optional and waits at most 60 s.
            if (this.opts.BootUp == true)
            {
                windowsServiceManager.StartService(serviceName, timeoutSecond: 60);
            }

            logger.Info("Install End.");

            return ProcessExitCode.Ok;
        }
    }
}
