/*
 * Serializable record of one task run: its ID, start and end times, and a status level.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class TaskResult
    {
        /// <summary>
        /// Value reserved for "no result", and it is not serialized.
        /// </summary>
        [IgnoreDataMember]
        public const long NoResultInstanceId = -1;

        public TaskResult()
        {
        }

        [DataMember]
        public long InstanceID { get; set; }

        [DataMember]
        public string TaskID { get; set; }

        [DataMember]
        public DateTime Start { get; set; }

        [DataMember]
        public DateTime End { get; set; }

        /// <summary>
        /// Computed from End minus Start and not serialized. It is negative if End is earlier than
        /// Start.
        /// </summary>
        [IgnoreDataMember]
        public TimeSpan Elapsed { get { return End - Start; } }

        [DataMember]
        public MsgLevel Status { get; set; }

        [IgnoreDataMember]
        public string Detail { get; set; }
    }
}
