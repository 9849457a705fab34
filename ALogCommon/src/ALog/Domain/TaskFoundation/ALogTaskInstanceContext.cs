/*
 * Records one run of a task. The ID, main-process info and manual flag are fixed at construction,
 * and the start time, main-process result and end time are filled in afterwards, in that order.
 */
using System;

namespace ALog.Domain.TaskFoundation
{
    public class ALogTaskInstanceContext
    {
        public ALogTaskInstanceContext(Int64 instanceID, MainProcessInfo mpInfo, bool isManualRun)
        {
            ID = instanceID;
            MainProcessInfo = mpInfo;
            IsManualRun = isManualRun;

            // Starts with an empty summary and MinValue times, so a run that never reaches those
            // steps still has non-null values.
            MainProcessResult = new MainProcessResult("");
            Start = DateTime.MinValue;
            End = DateTime.MinValue;
        }

        public Int64 ID { get; }
        public bool IsManualRun { get; }
        public MainProcessInfo MainProcessInfo { get; }

        public DateTime Start { get; private set; }
        public MainProcessResult MainProcessResult { get; private set; }

        public DateTime End { get; private set; }

        public void SetStart()
        {
            Start = DateTime.Now;
        }

        public void SetMainProcessResult(MainProcessResult result)
        {
            MainProcessResult = result;
        }

        public void SetEnd()
        {
            End = DateTime.Now;
        }
    }
}
