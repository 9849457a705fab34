namespace ALog.Domain.Common.Utilities
{
    /// <summary>
    /// Registry base keys; only HKEY_LOCAL_MACHINE, value zero, is defined.
    /// </summary>
    public enum BaseKeyType
    {
        HKEY_LOCAL_MACHINE = 0,
    }
}
