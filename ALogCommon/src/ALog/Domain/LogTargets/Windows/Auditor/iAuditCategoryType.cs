/*
 * Gives an audit category its own GUID and the GUID of its parent category.
 */
using System;

namespace ALog.Domain.LogTargets.Windows.Auditor
{
    /// <summary>
    /// AuditPolicyKindまたはAuditSubCategoryKindの挙動を
    /// 決める情報を提供するインターフェース
    /// </summary>
    public interface iAuditCategoryType
    {
        Guid ParentGuid { get; }
        Guid Guid { get; }
    }
}
