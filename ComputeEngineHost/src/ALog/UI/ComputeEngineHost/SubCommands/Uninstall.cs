/*
 * Stops and removes every service recorded under the installation registry key, deletes each
 * service's key, and then deletes the installation key along with its parent and grandparent keys.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Wnet;
using ALog.Application.SyslogEngine;

namespace ALog.UI.ComputeEngineHost.SubCommands
{
    public class Uninstall : ISubCommand
    {
        public string Name { get { return "uninstall"; } }

        public string Usage
        {
            get { return DisplayHelp.CreateSubcommandHelp(Name, "Uninstall Compute Engine service."); }
        }

        public ProcessExitCode Execute(string[] args)
        {
            IInternalLog logger = InternalLog.GetLogger();
            logger.Info("Uninstall Start.");

            var registry = new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, AppDefine.SyslogReceiver.InstRegKey);
            foreach(var appRegistryClient in registry.EnumerateSubKeyClients())
            {
                var appName = appRegistryClient.GetKeyName();

                logger.Info("target service: {0}", appName);
                var windowsServiceManager = new WindowsServiceManager();
                if (windowsServiceManager.ServiceExists(appName))
                {
                    logger.Info("target service found. stopping and uninstalling...");
                    // The service is stopped before it is uninstalled, with up to 190 s for the
                    // stop.
                    windowsServiceManager.StopService(appName, timeoutSecond: 190);
                    windowsServiceManager.UninstallService(appName);
                }

                // The key is deleted even when no service exists, so stale entries are cleared as
                // well.
                appRegistryClient.DeleteKeyTree(false);
            }

            // Deleted only after every per-service key has been handled, working upward from the
            // installation key to its grandparent.
            registry.DeleteKeyTree(true);
            new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, AppDefine.InstRegKeyParent).DeleteKeyTree(true);
            new RegistryClient(BaseKeyType.HKEY_LOCAL_MACHINE, AppDefine.InstRegKeyGrandParent).DeleteKeyTree(true);

            logger.Info("Uninstall End.");

            return ProcessExitCode.Ok;
        }
    }
}
