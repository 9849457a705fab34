/*
 * Unknown = 0 is the default of an unset value. Yellow and Red follow AllGreen = 1 and so take 2
 * and 3.
 */
using ALog.Domain.Common;

namespace ALog.Domain.SystemManagement.Models
{
    public enum UseCaseResultType
    {
        [DisplayName("Unknown")]
        Unknown = 0,
        [DisplayName("Success")]
        AllGreen = 1,
        [DisplayName("Success(including errors)")]
        Yellow,
        [DisplayName("Failure")]
        Red,
    }
}
