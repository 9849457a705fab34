/*
 * Bit flags for directory account-control values. Each member is one bit, and an account's setting
 * is the bitwise OR of the members that apply to it.
 */
using System;

namespace ALog.Domain.Common.User
{
    /// <summary>
    /// With [Flags], NORMAL_ACCOUNT | ACCOUNTDISABLE is 0x202 (514) and ToString prints
    /// "ACCOUNTDISABLE, NORMAL_ACCOUNT". Test single bits with (value &amp; flag) != 0 or HasFlag.
    /// </summary>
    [Flags]
    public enum UserAccountControl
    {
        SCRIPT = 0x0001,

        ACCOUNTDISABLE = 0x0002,

        HOMEDIR_REQUIRED = 0x0008,

        LOCKOUT = 0x0010,

        PASSWD_NOTREQD = 0x0020,

        /// <summary>
        /// Note: You cannot assign the permission settings of PASSWD_CANT_CHANGE by directly modifying the UserAccountControl attribute. 
        /// For information about how to set the permission, 
        /// see following link in MSDN.
        /// http://support.microsoft.com/default.aspx?scid=kb;en-us;Q305144 
        /// </summary>
        PASSWD_CANT_CHANGE = 0x0040,

        /// <summary>
        /// Note that you cannot assign this permission by directly modifying the UserAccountControl attribute. 
        /// For information about how to set the ENCRYPTED_TEXT_PASSWORD_ALLOWED 
        /// permission, see following link in MSDN.
        /// http://support.microsoft.com/default.aspx?scid=kb;en-us;Q305144
        /// </summary>
        ENCRYPTED_TEXT_PASSWORD_ALLOWED = 0x0080,

        TEMP_DUPLICATE_ACCOUNT = 0x0100,

        NORMAL_ACCOUNT = 0x0200,

        /// <summary>
        /// Bits 0x0004, 0x0400, 0x4000, 0x8000 and 0x02000000 have no member. A value carrying any
        /// of them prints as a plain number under ToString.
        /// </summary>
        INTERDOMAIN_TRUST_ACCOUNT = 0x0800,

        WORKSTATION_TRUST_ACCOUNT = 0x1000,

        SERVER_TRUST_ACCOUNT = 0x2000,

        DONT_EXPIRE_PASSWD = 0x10000,

        MNS_LOGON_ACCOUNT = 0x20000,

        SMARTCARD_REQUIRED = 0x40000,

        TRUSTED_FOR_DELEGATION = 0x80000,

        NOT_DELEGATED = 0x100000,

        USE_DES_KEY_ONLY = 0x200000,

        DONT_REQUIRE_PREAUTH = 0x400000,

        PASSWORD_EXPIRED = 0x800000,

        TRUSTED_TO_AUTHENTICATE_FOR_DELEGATION = 0x1000000,

        PARTIAL_SECRETS_ACCOUNT = 0x04000000,

        USE_AES_KEYS = 0x08000000,
    };
}
