/*
 * Unit of a repeat interval: None 0, Hour 1, Minute 2.
 */
using Quartz;

namespace ALog.Domain.TaskFoundation
{
    /// <summary>間隔を表現する種類を指定します。</summary>
    public enum IntervalType
    {
        None,
        Hour,
        Minute,
    }
}
