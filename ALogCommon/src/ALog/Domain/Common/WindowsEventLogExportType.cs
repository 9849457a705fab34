/*
 * Export formats for Windows event logs. ExtensionName gives each format its file extension, which
 * is empty for Undefined, and Undefined has no DisplayName.
 */
namespace ALog.Domain.Common {
    using System;

    [Serializable]
    public enum WindowsEventLogExportType {
        [ExtensionName("")]
        Undefined = 0,

        [ExtensionName("evtx")]
        [DisplayName("evtx")]
        Evtx = 1,

        [ExtensionName("tsv")]
        [DisplayName("tsv")]
        Tsv = 2
    }
}
