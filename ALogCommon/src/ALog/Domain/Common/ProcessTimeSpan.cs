using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ALog.Domain.Common.Resources;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.Common
{
    // cf. types are going to be CLIENT side displying list of values if enum is added.
    //     when adding an enum type, check if client side supports to prevent runtime error

    // If TimeSpanType is deleted, the items on TimeSpanType and Multiplier are not existing.
    // It is possible to deserialize, but it will cause an error when using indexing.
    public static class TimeSpanTypeExtension 
    {
        public static bool Is(this ProcessTimeSpan.TimeSpanType spanType, ProcessTimeSpan.TimeSpanType targetType)
        {
            return spanType == targetType;
        }
    }

    /// <summary>
    /// ProcessTimeSpan
    /// </summary>
    [Serializable]
    [DataContract]
    public class ProcessTimeSpan
    {
        /// <summary>
        /// period type
        /// </summary>
        public enum TimeSpanType
        {
            /// <summary> default Type </summary>
            Undefined,
            /// <summary> do not process anything </summary>
            [DisplayName(AppTextID.削除しない)]
            NotProcess,
            /// <summary> process immediatlly </summary>
            [DisplayName(AppTextID.削除する)]
            ProcessImmediately,
            /// <summary> process many days ago </summary>
            [DisplayName(AppTextID.指定した期間後に削除する_日単位_)]
            ProcessDaily,
            /// <summary> proceess many months ago </summary>
            ProcessMonthly,
            /// <summary> process many years ago </summary> 
            ProcessYearly,
        }

        public ProcessTimeSpan(TimeSpanType type = TimeSpanType.NotProcess, int degree = 0)
        {
            SpanType = type;
            Multiplier = degree;
        }

        public ProcessTimeSpan()
        {
            SpanType = TimeSpanType.NotProcess;
            Multiplier = 0;
        }

        // json had warning
        // Encapsulating Serializable feild is deprecated.
        [NonSerialized]
        private static readonly Dictionary<TimeSpanType, Func<int, DateTime, bool>> rangeVerificationTable
            = new Dictionary<TimeSpanType, Func<int, DateTime, bool>>
            {
                { TimeSpanType.Undefined, (degree, time) => true },
                { TimeSpanType.NotProcess, (degree, time) => true },
                { TimeSpanType.ProcessImmediately, (degree, time) => false },
                { TimeSpanType.ProcessDaily, (degree, time) => time > TimeUtil.Now().AddDays(-1 * degree) },
                { TimeSpanType.ProcessMonthly, (degree, time) => time > TimeUtil.Now().AddMonths(-1 * degree) },
                { TimeSpanType.ProcessYearly, (degree, time) => time > TimeUtil.Now().AddYears(-1 * degree) },
            };

        /// <summary>
        /// current setting type of this period 
        /// </summary>
        [DataMember]
        [EnumOptionSchema(Label = AppTextID.バックアップの削除設定, ExclusiveSelector=true)]
        public TimeSpanType SpanType { get; set; }

        /// <summary>
        /// spantype is not NotProcess
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public bool Enabled => SpanType >= TimeSpanType.ProcessImmediately;

        /// <summary>
        /// sanpType multipiler
        /// </summary>
        [DataMember]
        [NumberOptionSchemaAttribute(ExclusiveSelectorValue = TimeSpanType.ProcessDaily, Constraint = OptionConstraintType.GreaterThanOrEqualTo)]
        public int Multiplier { get; set; }

        /// <summary>
        /// determin argument datetime is in width
        /// </summary>
        /// <param name="time">date time</param>
        /// <returns>return flag is on the property's width?</returns>
        public bool WithInPeriod(DateTime time)
        {
            return rangeVerificationTable[SpanType](Multiplier, time);
        }

        public DateTime? GetMaxDeleteDateTime()
        {
            switch (SpanType)
            {
                case TimeSpanType.ProcessDaily:
                    return TimeUtil.Now().Date.AddDays(-Multiplier).AddMilliseconds(-1);

                case TimeSpanType.ProcessMonthly:
                    return TimeUtil.Now().Date.AddMonths(-Multiplier).AddMilliseconds(-1);

                case TimeSpanType.ProcessYearly:
                    return TimeUtil.Now().Date.AddYears(-Multiplier).AddMilliseconds(-1);

                case TimeSpanType.ProcessImmediately:
                    return TimeUtil.Now().Date.AddDays(1).AddMilliseconds(-1);

                case TimeSpanType.Undefined:
                case TimeSpanType.NotProcess:
                    return null;

                default:
                    return null;
            }
        }

        public override string ToString()
        {
            return new object[] { SpanType, Multiplier }.ConcatWith(", ");
        }
    }	
}
