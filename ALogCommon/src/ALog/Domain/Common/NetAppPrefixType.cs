/*
 * Chooses which prefix, if any, is put before a storage-specific detail for an audit type.
 */
namespace ALog.Domain.Common {
    /// <summary>
    /// AuditTypeに対するストレージ別ディテール頭文字指定種別
    /// </summary>
    public enum NetAppPrefixType {

        /// <summary>
        /// Only Undefined has an explicit value. The rest count on from it: NonePrefix is 1,
        /// DSIDPrefix 2 and VolNamePrefix 3, so inserting a member shifts every later value.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// 何もつけない
        /// </summary>
        NonePrefix,

        /// <summary>
        /// DS:[ServerName](Param)を入れる
        /// （Parameterでは、開始位置・文字数を自由に指定できる。）
        /// </summary>
        DSIDPrefix,

        /// <summary>
        /// QTree名を入れる
        /// </summary>
        VolNamePrefix,

    }

}
