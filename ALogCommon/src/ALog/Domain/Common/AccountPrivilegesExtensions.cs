/*
 * Bit test that is true only when every bit of flag is also set in value.
 */
namespace ALog.Domain.Common {
    public static class AccountPrivilegesExtensions {
        public static bool HasFlag(this AccountPrivileges value, AccountPrivileges flag) {
            return (value & flag) == flag;
        }
    }
}
