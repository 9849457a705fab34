using System;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    /// <summary>
    /// ALogで使用するSimpleAuditの権限情報表現
    /// 参考：SimpleAudit.cs simple_audit_permissions
    /// </summary>
    [Flags]
    public enum SimpleAudit4ALog
    {
        //なし
        None = 0,
        //ファイル変更監査
        FileAccess = 1,
        //設定変更監査
        PermissionChange = 2,
        //定義なし
        UndefinedFileSystemRightsWithoutSynchronize = 4,
        //CIFS監査
        CIFSAccess = 8,
        //CO&TAP監査
        COnTapAccess = 16,
        //全ての監査
        FullControl = 31,
    }
}
