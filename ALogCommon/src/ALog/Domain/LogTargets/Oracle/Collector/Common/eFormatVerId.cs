namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// 内部書式ID
    /// </summary>
    public enum eFormatVerId : uint
    {
        FORMAT_VER08 = 1,       //!<FORMAT_VER08
        FORMAT_VER08_1_7,       //!<FORMAT_VER08_1_7
        FORMAT_VER09,           //!<FORMAT_VER09
        FORMAT_VER09_2,         //!<FORMAT_VER09_2
        FORMAT_VER10_1,         //!<FORMAT_VER10_1
        FORMAT_VER10_2_0_4_7,   //!<FORMAT_VER10_2_0_4_7
        FORMAT_VER11_1,         //!<FORMAT_VER11_1
        FORMAT_VER11_2,         //!<FORMAT_VER11_2
        FORMAT_VER12_1,         //!<FORMAT_VER12_1
        FORMAT_VER12_2,         //!<FORMAT_VER12_2
        FORMAT_VER_OTHER,       //!<FORMAT_VER_OTHER
    }
}
