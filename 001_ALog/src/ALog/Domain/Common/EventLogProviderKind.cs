namespace ALog.Domain.Common
{
    /// <summary>
    /// イベントログの Provider の種類。DisplayName はイベントログを読むときに指定する Provider 名
    /// （"*" は Provider を絞り込まない）。名前の無いものは Provider 名で絞り込まない。
    /// </summary>
    public enum EventLogProviderKind
    {
        [DisplayName("*")]
        Undefined = 0,
        [DisplayName("*")]
        ALL,
        [DisplayName("Microsoft-Windows-Security-Auditing")]
        Security,
        [DisplayName("Microsoft-Windows-DriverFrameworks-UserMode")]
        DriverFrameworks,
        [DisplayName("Microsoft-Windows-PrintService")]
        PrintService,
        Application,
        UserDefined,
        ExeVersionInfo,
        Version,
    }
}
