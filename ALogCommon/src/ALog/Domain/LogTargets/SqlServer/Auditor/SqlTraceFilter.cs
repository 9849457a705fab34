/*
 * Holds a trace filter kind and its values, with an identity that ignores value order.
 * ToIdentifiableValue joins the type and the sorted values, Equals compares those strings with
 * EqualsCI, and ToString wraps the same text in brackets.
 */
using ALog.Domain.Common.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace ALog.Domain.LogTargets.SqlServer.Auditor
{
    /// <summary>
    /// SQL Servre トレースのフィルタ設定
    /// </summary>
    [Serializable]
    [DataContract]
    public class SqlTraceFilter : IEquatable<SqlTraceFilter>
    {

        /// <summary>
        /// Defaults to Permit with an empty list, so a new filter produces no sp_trace_setfilter
        /// lines.
        /// </summary>
        public SqlTraceFilter()
        {
            this.FilterType = SqlTraceFilterType.Permit;
            this.Values = new List<string>();
        }

        /// <summary>
        /// フィルタ種別
        /// </summary>
        [DataMember]
        public SqlTraceFilterType FilterType { get; set; }

        /// <summary>
        /// フィルタ値（DEFAULTの場合はnullも可）
        /// </summary>
        [DataMember]
        public List<string> Values { get; set; }

        public bool Equals(SqlTraceFilter other)
        {
            // A null other is unequal; a null Values list is treated like an empty one, so the two
            // compare equal.
            if (other == null)
                return false;
            var text = this.ToIdentifiableValue();
            var otherText = other.ToIdentifiableValue();
            return text.EqualsCI(otherText);
        }

        public string ToIdentifiableValue()
        {
            var values = (this.Values ?? new List<string>());

            // For Permit with values b and a this gives "Permit:a;b", so the order of values never
            // affects equality.
            return string.Format("{0}:{1}",
                this.FilterType,
                values.OrderBy(v => v).ConcatWith(";"));
        }

        public override string ToString()
        {
            return "[" + ToIdentifiableValue() + "]";
        }
    }
}
