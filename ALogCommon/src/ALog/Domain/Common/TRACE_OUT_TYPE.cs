/*
 * Output targets OS, XML and DB as unsigned values, with Undefined as 0.
 */
namespace ALog.Domain.Common {
    public enum TRACE_OUT_TYPE : uint {
        Undefined = 0,
        OS = 1,
        XML = 2,
        DB = 3
    }
}
