/*
 * The recovery settings of a service (SERVICE_FAILURE_ACTIONS): reset period in seconds, reboot
 * message, command and the actions taken on the first, second and later failures.
 */
namespace ALog.Domain.Common.Wnet
{
    public class FailureActionsConfiguration
    {
        public string RebootMsg { get; set; }
        public int ResetPeriod { get; set; }
        public string Command { get; set; }
        public WindowsServiceAPI.SC_ACTION[] FailureActions { get; set; }
    }
}
