/*
 * Privilege flags: EventLogAccess (12) combines bits 4 and 8, and WNetAdd, being 0, sets no bit at
 * all.
 */
using System;

namespace ALog.Domain.Common
{
    [Flags]
    public enum AccountPrivileges
    {
        WNetAdd = 0,

        WNetEnum = 1,

        ScmCreateService = 2,

        SecurityEventLogAccess = 4,

        ApplicationEventLogAccess = 8,

        EventLogAccess = 12,
    }
}
