/*
 * Mutable holder that pairs a filter type, defaulting to Permit, with two string lists,
 * FilterValue and FilteredValue. Both lists start empty, and the class has no behaviour of its
 * own.
 */
using ALog.Domain.Common;
using System.Collections.Generic;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Common
{
    public class SchemaFilter
    {
        public OracleTraceFilterType FilterType = OracleTraceFilterType.Permit;
        public List<string> FilterValue = new List<string>();
        public List<string> FilteredValue = new List<string>();
    }
}
