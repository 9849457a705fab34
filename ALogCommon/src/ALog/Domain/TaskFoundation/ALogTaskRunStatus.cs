/*
 * Carries a snapshot of a task's run state for reporting: its current status and detail, when it
 * runs next, and the previous run's time, outcome level, detail and log entries; nothing here
 * computes those values.
 */
using System;
using System.Collections.Generic;
using ALog.Domain.Common;

namespace ALog.Domain.TaskFoundation
{
    public class ALogTaskRunStatus
    {
        public ALogTaskRunStatus()
        {
            LastRunLog = new List<SystemLogEntity>();
        }

        public TaskRunFrontStatus CurrentRunStatus { get; set; }

        public string CurrentRunStatusDetail { get; set; }

        public DateTime? NextRunTime { get; set; }

        public DateTime? LastRunTime { get; set; }

        public MsgLevel? LastRunStatus { get; set; }

        public string LastRunStatusDetail { get; set; }

        public List<SystemLogEntity> LastRunLog { get; set; }
    }
}
