/*
 * Maps an Oracle port string to an OS_TYPE by case-insensitive substring tests tried in a fixed
 * order (Windows, Solaris, Linux). The first match wins, and NONE is returned when none match.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Execute
{
    /// <summary>
    /// Oracle情報取得の部品
    /// </summary>
    public static class ExecuteGetInfoSt
    {
        /// <summary>
        /// DBMS_UTILITY.PORT_STRING（例 "IBMPC/WIN_NT64-9.1.0"）から稼働OS種別を求める
        /// </summary>
        /// <param name="portString">ポート文字列</param>
        /// <returns>OS種別、判らなければ NONE</returns>
        public static OS_TYPE ConvertOs(string portString)
        {
            // Null is treated as an empty string. The text is lowercased, so the markers compared
            // against it must be lowercase to match.
            string os = (portString ?? "").ToLowerInvariant();
            if (os.Contains(OraAuditConst.OS_TYPE_WIN2))
            {
                return OS_TYPE.WINDOWS;
            }
            if (os.Contains(OraAuditConst.OS_TYPE_SOLARIS2))
            {
                return OS_TYPE.SOLARIS;
            }
            if (os.Contains("linux"))
            {
                return OS_TYPE.LINUX;
            }
            return OS_TYPE.NONE;
        }
    }
}
