/*
 * Operating system kinds as unsigned values, from NONE (0) to SOLARIS (3).
 */
namespace ALog.Domain.Common {
    public enum OS_TYPE : uint {
        NONE = 0,
        WINDOWS = 1,
        LINUX = 2,
        SOLARIS = 3
    }
}
