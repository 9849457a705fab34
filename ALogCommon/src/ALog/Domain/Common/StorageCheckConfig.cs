/*
 * Holds warning and error disk thresholds in megabytes for data contract serialization, with byte
 * views excluded from XML and data contract output. The parameterless constructor marks both
 * thresholds undefined with -1, and Default gives 10240 MB for the warning and 2048 MB for the
 * error. Only positive values are scaled to bytes; zero and negatives pass through as they are.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;
using System;
using System.Runtime;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.Common
{
    [Serializable]
    [DataContract]
    public class StorageCheckConfig
    {
        private const long UNDEFINED_SIZE = -1;

        /// <summary>
        /// A new instance is built on each get, so changing one result does not change the next.
        /// </summary>
        public static StorageCheckConfig Default
        {
            get { return new StorageCheckConfig(10240L, 2048L); }
        }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor; here both thresholds start at
        /// UNDEFINED_SIZE.
        /// </summary>
        public StorageCheckConfig()
            : this(UNDEFINED_SIZE, UNDEFINED_SIZE)
        {
        }
        public StorageCheckConfig(long warnMB, long errorMB)
        {
            this.WarnThresholdInMB = warnMB;
            this.ErrorThresholdInMB = errorMB;
        }

        [DataMember]
        [NumberOptionSchema(Label = AppTextID.警告のしきい値_MB_, Constraint = OptionConstraintType.NaturalNumberOnly)]
        public virtual long WarnThresholdInMB { get; set; }
        [XmlIgnore]
        [IgnoreDataMember]
        public long WarnThresholdInBytes
        {
            get
            {
                // Scaling only positive values keeps the marker recognizable: a WarnThresholdInMB
                // of -1 returns -1, not a scaled negative byte count.
                return (this.WarnThresholdInMB > 0) ? this.WarnThresholdInMB.MB_InBytes() : this.WarnThresholdInMB;
            }
        }

        [DataMember]
        [NumberOptionSchema(Label = AppTextID.エラーのしきい値_MB_, Constraint = OptionConstraintType.NaturalNumberOnly)]
        public virtual long ErrorThresholdInMB { get; set; }
        [XmlIgnore]
        [IgnoreDataMember]
        public long ErrorThresholdInBytes
        {
            get
            {
                // Same rule as the warning: zero and negative values, including the -1 marker, are
                // returned as they are.
                return (this.ErrorThresholdInMB > 0) ? this.ErrorThresholdInMB.MB_InBytes() : this.ErrorThresholdInMB;
            }
        }

        public override string ToString()
        {
            return string.Format("Warn:{0}MB, Error:{1}MB", WarnThresholdInMB, ErrorThresholdInMB);
        }
    }
}
