namespace ALog.Domain.Common.Utilities.CabinetFile
{
    /// <summary>キャビネットに対する操作</summary>
    public enum SetupIterateCabinetAction : uint
    {
        /// <summary>キャビネットの列挙</summary>
        Iterate = 0,
        /// <summary>キャビネットの抽出</summary>
        Extract = 1
    }
}
