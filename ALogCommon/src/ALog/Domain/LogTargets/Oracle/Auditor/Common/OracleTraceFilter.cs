/*
 * Serializable data-contract filter that pairs a filter type with a list of string values. Its
 * equality comes from a canonical string built from both. Because the values are sorted before
 * that string is built, two filters holding the same values in a different order compare equal.
 */
using System;
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Oracle.Auditor.Common;
using System.Collections.Generic;
using System.Linq;
namespace ALog.Domain.LogTargets.Oracle.Auditor.Common
{

    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class OracleTraceFilter : System.IEquatable<OracleTraceFilter>
    {
        public OracleTraceFilter()
        {
            // New filters default to the ALL type with an empty value list.
            this.FilterType = OracleTraceFilterType.ALL;
            this.Values = new List<string>();
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public OracleTraceFilterType FilterType
        {
            get;
            set;
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public List<string> Values { get; set; }

        /// <summary>
        /// Reduces both filters to their ToIdentifiableValue strings and compares them with
        /// EqualsCI.
        /// </summary>
        public bool Equals(OracleTraceFilter other)
        {
            String myFilter = ToIdentifiableValue();
            String otherFilter = other.ToIdentifiableValue();
            return myFilter.EqualsCI(otherFilter);
        }

        public string ToIdentifiableValue()
        {
            // A null Values list is treated as empty instead of failing in OrderBy.
            var vals = Values ?? new List<String>();
            return string.Format("{0}:{1}", this.FilterType, vals.OrderBy(v => v).ConcatWith(";"));
        }

        override public string ToString()
        {
            return "[" + ToIdentifiableValue() + "]";
        }
    }
}
