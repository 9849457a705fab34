namespace ALog.Domain.Common.Win32
{
    /// <summary>
    /// Win32 のエラーコード定数
    /// </summary>
    public static class NativeDefine
    {
        public const int ERROR_INSUFFICIENT_BUFFER = 122;
    }

    /// <summary>
    /// Win32 のエラーコード
    /// </summary>
    public enum ErrorCode
    {
        Success = 0,
        NoMoreItems = 259,
    }
}
