using System;

namespace ALog.Domain.Common
{
    /// <summary>
    /// Isilon (PowerScale) から収集する操作の種類（c_outkinds）。
    /// OperationType で Isilon が出力する成功操作に対応する。
    /// </summary>
    [Flags]
    public enum IsilonOutKinds
    {
        READ = 0x01,
        WRITE = 0x02,
        RENAME = 0x04,
        DELETE = 0x08,
        P_ACCESS = 0x10,
        MOVE = 0x20,
    }
}
