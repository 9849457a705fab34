/*
 * Lists event log provider kinds. The DisplayName on a member gives the provider name used when
 * reading. DriverFrameworks is the one member that spells its provider name here instead of taking
 * it from Definitions.EventLog.
 */
namespace ALog.Domain.Common
{
    /// <summary>
    /// イベントログの Provider の種類。DisplayName はイベントログを読むときに指定する Provider 名
    /// （"*" は Provider を絞り込まない）。名前の無いものは Provider 名で絞り込まない。
    /// </summary>
    public enum EventLogProviderKind
    {
        [DisplayName(Definitions.EventLog.AnyProviderName)]
        Undefined = 0,
        [DisplayName(Definitions.EventLog.AnyProviderName)]
        ALL,
        [DisplayName(Definitions.EventLog.SecurityAuditingProviderName)]
        Security,
        [DisplayName("Microsoft-Windows-DriverFrameworks-UserMode")]
        DriverFrameworks,
        [DisplayName(Definitions.EventLog.PrintServiceProviderName)]
        PrintService,
        Application,
        UserDefined,
        ExeVersionInfo,
        Version,
    }
}
