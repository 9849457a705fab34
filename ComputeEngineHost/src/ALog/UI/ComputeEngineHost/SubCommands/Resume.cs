/*
 * Starts every service recorded under the installation registry key, one after another with a 60 s
 * timeout each, and skips names whose service no longer exists.
 */
using ALog.Application.SyslogEngine;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Wnet;

namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class Resume : ISubCommand
    {
        public string Name { get { return "resume"; } }

        public string Usage
        {
            get { return DisplayHelp.CreateSubcommandHelp(Name, "Resume Compute Engine service."); }
        }

        public ProcessExitCode Execute(string[] args)
        {
            IInternalLog logger = InternalLog.GetLogger();
            logger.Info("Resume Start.");

            foreach(var appRegistryClient in new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, AppDefine.SyslogReceiver.InstRegKey).EnumerateSubKeyClients())
            { 
                var resourceCode = appRegistryClient.GetKeyName();

                var windowsServiceManager = new WindowsServiceManager();
                logger.Info("target service: {0}", resourceCode);
                // A key can outlive its service, so its existence is checked before starting.
                if (windowsServiceManager.ServiceExists(resourceCode))
                {
                    logger.Info("target service found. starting...");
                    windowsServiceManager.StartService(resourceCode, timeoutSecond: 60);
                }
            }

            logger.Info("Resume End.");

            return ProcessExitCode.Ok;
        }
    }
}
