/*
 * How the record IDs of an EventRecordIDRange are read: not at all, from start to end (0 and 0
 * meaning everything), from start on (to end when end is set), or wrapped round past the highest
 * record ID.
 */
namespace ALog.Domain.Common {

    public enum EventRecordIDRangeType {
        Undefined = 0,
        All,
        InTheMiddle,
        WrapRound,
    }
}
