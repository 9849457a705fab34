/*
 * Bit flags that shape how a settings field is shown or edited. Each member is a distinct power of
 * two, so flags combine with | and are tested with &.
 */
namespace ALog.Domain.Common
{
    using System;

    /// <summary>
    /// Because of [Flags], HideChars | ReadOnly (0x9) prints as "HideChars, ReadOnly".
    /// </summary>
    [Flags]
    public enum OptionFlags
    {
        None = 0x0,

        HideChars = 0x1,

        /// <summary>
        /// フォルダ参照ダイアログ使用
        /// </summary>
        BrowseLocalFolders = 0x2,

        AddServerPrefix = 0x4,
       
        ReadOnly = 0x8,

        ReplacedWithMasterAccount = 0x10,

        AddInputAuxiliary = 0x20,

        Hidden = 0x40,

        Advanced = 0x80,

        AlwaysDisplayHelp = 0x100,

        ItIsGigaByte = 0x200,
        
        ReplaceWhiteSpace = 0x400,

        /// <summary>
        /// ファイル参照ダイアログ使用
        /// </summary>
        BrowseLocalFiles = 0x800,

        NoLabel = 0x1000,


    }
}
