namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    /// <summary>
    /// RAC時のPDB管理
    /// </summary>
    public struct PdbInfo
    {
        /// <summary>GUID</summary>
        public string guid;
        /// <summary>PDB名(大文字)</summary>
        public string name;
        /// <summary>PDB番号</summary>
        public string pid;
    }
}
