/*
 * What CreateService and ChangeServiceConfig2 are given for one service.
 */
namespace ALog.Domain.Common.Wnet
{
    /// <summary>
    /// Settings for a single service. The enum properties go to CreateService unchanged,
    /// Description goes to ChangeServiceConfig2, and FailureActions is applied only when it is not
    /// null.
    /// </summary>
    public class WindowsServiceConfiguration
    {
        public string BinaryPathName { get; set; }
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public WindowsServiceAPI.SERVICE_START StartType { get; set; }
        public WindowsServiceAPI.SERVICE_ACCESS DesiredAccess { get; set; }
        public WindowsServiceAPI.SERVICE_ERROR ErrorControl { get; set; }
        public WindowsServiceAPI.SERVICE_TYPE ServiceType { get; set; }
        /// <summary>
        /// A null ServiceStartName makes CreateService run the service as LocalSystem.
        /// </summary>
        public string ServiceStartName { get; set; }
        public string Password { get; set; }
        public FailureActionsConfiguration FailureActions { get; set; }
    }
}
