/*
 * Product kinds: Undefined is 0, and the two products follow as 1 and 2.
 */
namespace ALog.Domain.Common
{
    /// <summary>
    /// 製品の種別です。
    /// </summary>
    public enum ALogProductKind
    {
        Undefined = 0,
        ALogConVerter,
        LogServer,
    }
}
