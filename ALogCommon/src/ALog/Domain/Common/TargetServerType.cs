/*
 * Numbers the kinds of target server. OperationType's ProductType lists refer to these members to
 * say which servers produce each operation.
 */
namespace ALog.Domain.Common {
    public enum TargetServerType {

        [DisplayName("Unknown"), DisplayOrder(0)]
        Undefined = 0,

        [DisplayName("Windows"), DisplayOrder(1)]
        Windows = 1,

        [DisplayName("NetApp"), DisplayOrder(2)]
        NetApp = 2,

        [DisplayName("EMC"), DisplayOrder(3)]
        Emc = 3,

        /// <summary>
        /// The shown name is PowerScale, ObsoleteDisplayName keeps Isilon beside it, and the member
        /// name stays Isilon.
        /// </summary>
        [DisplayName("PowerScale"), ObsoleteDisplayName("Isilon"), DisplayOrder(4)]
        Isilon = 4,

        [DisplayName("SQL Server"), DisplayOrder(5)]
        SqlServer = 5,

        [DisplayName("Oracle"), DisplayOrder(6)]
        Oracle = 6,



        /// <summary>
        /// NAS・共有ストレージ
        /// </summary>
        [DisplayName("EVA"), DisplayOrder(8)]
        Any = 7,

        /// <summary>
        /// Linux has value 8 but DisplayOrder 7, while Any has value 7 and order 8.
        /// </summary>
        [DisplayName("Linux"), DisplayOrder(7)]
        Linux = 8,

        [DisplayName("SMASH"), DisplayOrder(9)]
        Smash = 9,

        [DisplayName("WorkTime"), DisplayOrder(10)]
        WorkTime = 10,

        [DisplayName("Local"), DisplayOrder(11)]
        Local = 11,

        [DisplayName("Logsvr"), DisplayOrder(12)]
        Logsvr = 12,

        [DisplayName("Windows Directory Server"), DisplayOrder(13)]
        WindowsDirectoryServer = 13,

        [DisplayName("Windows File Server"), DisplayOrder(14)]
        WindowsFileServer = 14
    }
}
