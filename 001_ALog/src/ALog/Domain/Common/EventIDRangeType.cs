/*
 * How the event IDs of an EventLogProviderValue are read: all IDs, the listed IDs, or the range
 * from the first to the second ID.
 */
namespace ALog.Domain.Common {

    public enum EventIDRangeType {
        Undefined = 0,
        EID_ALL,
        EID_LIST,
        EID_RANGE,
    }
}
