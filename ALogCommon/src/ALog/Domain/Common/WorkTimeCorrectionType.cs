/*
 * Bit flags naming how a work-time entry was corrected. The values are distinct powers of two, so
 * they combine; for example, 0x22 is BlankToSomething | BlankToLastLogon.
 */
namespace ALog.Domain.Common {

    using System;

    [Flags]
    public enum WorkTimeCorrectionType {
        Undefined = 0x0,
        NotCorrected = 0x1,
        BlankToSomething = 0x2,
        BlankToOnTime = 0x4,
        BlankToBeginningOfTheDay = 0x8,
        BlankToEndOfTheDay = 0x10,
        BlankToLastLogon = 0x20,
        LastLogonAsLogoff = 0x40
    }
}
