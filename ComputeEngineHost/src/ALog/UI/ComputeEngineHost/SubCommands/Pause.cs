/*
 * Stops every service recorded under the installation registry key, one after another with a 190 s
 * timeout each, and skips names whose service no longer exists.
 */
using ALog.Application.SyslogEngine;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Wnet;

namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class Pause : ISubCommand
    {
        public string Name { get { return "pause"; } }

        public string Usage
        {
            get { return DisplayHelp.CreateSubcommandHelp(Name, "Pause syslog service."); }
        }

        public ProcessExitCode Execute(string[] args)
        {
            IInternalLog logger = InternalLog.GetLogger();
            logger.Info("Pause Start.");

            foreach (var appRegistryClient in new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, AppDefine.SyslogReceiver.InstRegKey).EnumerateSubKeyClients())
            {
                var resourceCode = appRegistryClient.GetKeyName();

                var windowsServiceManager = new WindowsServiceManager();
                logger.Info("target service: {0}", resourceCode);
                // A key can outlive its service, so its existence is checked before stopping.
                if (windowsServiceManager.ServiceExists(resourceCode))
                {
                    logger.Info("target service found. stopping...");
                    windowsServiceManager.StopService(resourceCode, timeoutSecond: 190);
                }
            }

            logger.Info("Pause End.");

            return ProcessExitCode.Ok;
        }
    }
}
