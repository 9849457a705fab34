using System;
using System.Runtime.Serialization;
using ALog.Domain.Common;
using ALog.Domain.TaskFoundation;

namespace ALog.Domain.SystemManagement.Models
{
    /// <summary>
    /// The state of one target server's collection task: what the server is, whether the task
    /// runs now and when it runs next (null when it is not scheduled).
    /// </summary>
    [DataContract, Serializable]
    public class ServerStatus
    {
        [DataMember]
        public TargetServerType ServerType { get; set; }

        [DataMember]
        public string ServerName { get; set; }

        [DataMember]
        public TaskRunFrontStatus CurrentRunStatus { get; set; }

        [DataMember]
        public DateTime? NextRunTime { get; set; }
    }
}
