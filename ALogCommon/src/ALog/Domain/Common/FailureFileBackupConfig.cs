/*
 * Holds serializable settings for keeping backups of failed files: an on/off switch, a folder size
 * cap, an empty-log threshold and a retention span, with a disabled default from the constructor
 * and a separate enabled preset.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class FailureFileBackupConfig
    {

        [DataMember]
        public bool Enabled { get; set; }

        [DataMember]
        public long MaxFolderKeepSize { get; set; }

        [DataMember]
        public long KeepEmptyOutputLogThreshold { get; set; }

        /// <summary>
        /// Derived, not serialized: a threshold of zero or below turns the feature off.
        /// </summary>
        public bool EnableKeepEmptyOutputLog => KeepEmptyOutputLogThreshold > 0;

        [DataMember]
        public ProcessTimeSpan RetentionPeriod { get; set; }

        public FailureFileBackupConfig()
        {
            Enabled = false;
            MaxFolderKeepSize = 0;
            KeepEmptyOutputLogThreshold = 0;
            RetentionPeriod = new ProcessTimeSpan();
        }

        public override string ToString()
        {
            return $"[Enabled:{Enabled}]" +
                $" [MaxFolderKeepSize:{MaxFolderKeepSize}]" +
                $" [KeepEmptyOutputLogThreshold:{KeepEmptyOutputLogThreshold}]" +
                $" [RetentionPeriod:{RetentionPeriod}]";
        }

        /// <summary>
        /// Shared preset: enabled, 20L &lt;&lt; 30 = 21,474,836,480 for the size cap, and daily
        /// retention with multiplier 7.
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public static FailureFileBackupConfig DefaultFailureFileBackupConfig = new FailureFileBackupConfig()
        {
            Enabled = true,
            KeepEmptyOutputLogThreshold = 0,
            MaxFolderKeepSize = 20L << 30,
            RetentionPeriod = new ProcessTimeSpan()
            {
                SpanType = ProcessTimeSpan.TimeSpanType.ProcessDaily,
                Multiplier = 7
            }
        };
    }
}
