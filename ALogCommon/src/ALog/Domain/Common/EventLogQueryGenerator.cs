/*
 * Turns a set of event-ID filters per provider, plus an optional EventRecordID window, into three
 * forms. The first is an XPath filter string in Windows event-log query syntax. The second is an
 * EventQueryObject. The third is an in-memory EidFinder that tests event IDs. The constructor
 * fixes the inputs, and the Query and QueryObject properties build their result on first access
 * and cache it. MakeQuery joins a record-range clause chosen from a table of builders keyed by
 * range type with a provider clause. In that provider clause, list filters for the same provider
 * kind are merged and an all-events filter drops provider filtering entirely.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ALog.Domain.Common
{
    public class EventLogQueryGenerator
    {
        /// <summary>
        /// Built lazily on first read. Because the inputs are readonly, the cached string stays
        /// valid for the object's lifetime.
        /// </summary>
        public string Query
        {
            get
            {
                queryString = queryString ?? MakeQuery(providerValues, eventIdRange);
                return queryString;
            }
        }

        public EventQueryObject QueryObject
        {
            get
            {
                // Same lazy caching as Query: MakeQueryObject runs only on the first read.
                queryObject = queryObject ?? (queryObject = MakeQueryObject(providerValues, eventIdRange));
                return queryObject;
            }
        }

        private string queryString;
        private readonly List<EventLogProviderValue> providerValues;
        private readonly EventRecordIDRange eventIdRange;
        private EventQueryObject queryObject;

        /// <summary>
        /// Maps each record-range type to a builder for its EventRecordID clause. MakeRangeQuery
        /// throws for any type missing from this table. An empty string from a builder means no
        /// record-range condition.
        /// </summary>
        private readonly Dictionary<EventRecordIDRangeType, Func<EventRecordIDRange, string>>
            eventRecordIDFuncs = new Dictionary<EventRecordIDRangeType, Func<EventRecordIDRange, string>>
            {
                {EventRecordIDRangeType.Undefined, (eventRecordIdRange) => string.Empty},
                {
                    EventRecordIDRangeType.All,
                    (eventRecordIDRange) =>
                    {
                        var builder = new StringBuilder();

                        // Start and end both 0 is the default range the constructor substitutes
                        // for null, and it means no record-ID limit. Otherwise both bounds are
                        // inclusive, e.g. 10 and 20 give "(EventRecordID >= 10 and EventRecordID
                        // <= 20)".
                        if (eventRecordIDRange.startPosition == 0 && eventRecordIDRange.endPosition == 0)
                        {
                            return string.Empty;
                        }

                        builder.Append("(EventRecordID >= ");
                        builder.Append(eventRecordIDRange.startPosition);
                        builder.Append(" and EventRecordID <= ");
                        builder.Append(eventRecordIDRange.endPosition);
                        builder.Append(")");

                        return builder.ToString();
                    }
                },
                {
                    EventRecordIDRangeType.InTheMiddle,
                    (eventRecordIDRange) =>
                    {
                        var builder = new StringBuilder();

                        builder.Append("(EventRecordID >= ");
                        builder.Append(eventRecordIDRange.startPosition);

                        // An end position of 0 leaves the range open-ended: start 500 and end 0
                        // give "(EventRecordID >= 500)".
                        if (eventRecordIDRange.endPosition != 0)
                        {
                            builder.Append(" and EventRecordID <= ");
                            builder.Append(eventRecordIDRange.endPosition);
                        }

                        builder.Append(")");

                        return builder.ToString();
                    }
                },
                {
                    EventRecordIDRangeType.WrapRound,
                    (eventRecordIDRange) =>
                    {
                        var builder = new StringBuilder();

                        // Covers a range that wraps past the end of the record sequence, so the
                        // two bounds are OR-ed. For example, start 900 and end 100 select records
                        // 900 and above plus records 100 and below.
                        builder.Append("((EventRecordID >= ");
                        builder.Append(eventRecordIDRange.startPosition);
                        builder.Append(") or (EventRecordID <= ");
                        builder.Append(eventRecordIDRange.endPosition);
                        builder.Append("))");
                        
                        return builder.ToString();
                    }
                },
            };

        public EventLogQueryGenerator(List<EventLogProviderValue> values = null,
            EventRecordIDRange selectRange = null)
        {
            providerValues = values ?? new List<EventLogProviderValue>();
            // A null range becomes All with start and end 0, and that range produces no record-ID
            // clause.
            eventIdRange = selectRange ?? new EventRecordIDRange(EventRecordIDRangeType.All, 0, 0);

            queryString = null;
            queryObject = null;
        }

        /// <summary>
        /// Builds an ID-only matcher that ignores which provider each filter belongs to. List and
        /// range filters are OR-ed together. An EID_ALL entry discards the finders collected so far
        /// and ends the loop, so every ID matches. With no provider values the list stays empty,
        /// and Find then returns false for every ID.
        /// </summary>
        public EidFinder MakeEidFinder()
        {
            var finders = new List<IEidFinder>();

            foreach (var value in providerValues)
            {
                var allCrr = false;

                switch (value.ValueType) {
                    case EventIDRangeType.EID_LIST:
                        finders.Add(new EidListFinder(value.EventIds));
                        break;
                    case EventIDRangeType.EID_RANGE:
                        // A range filter's EventIds must hold at least two entries: the first two
                        // are the bounds, in either order.
                        finders.Add(new EidRangeFinder(value.EventIds[0], value.EventIds[1]));
                        break;
                    case EventIDRangeType.EID_ALL:
                        allCrr = true;
                        finders.Clear();
                        finders.Add(new EidAllFinder());
                        break;

                    default:
                        break;
                }

                if (allCrr)
                {
                    break;
                }
            }

            return new EidFinder(finders);
        }

        /// <summary>
        /// Unlike MakeProviderQuery, no merging happens here: each provider value is passed to the
        /// query object one by one. Unknown value types throw.
        /// </summary>
        private EventQueryObject MakeQueryObject(List<EventLogProviderValue> values, EventRecordIDRange selectRange)
        {
            var eqObject = new EventQueryObject();

            eqObject.SetRange(selectRange);

            // With no provider filters, the object accepts all events; the record range set above
            // still applies.
            if (values.Count == 0)
            {
                eqObject.SetAllAccept();
                return eqObject;
            }

            foreach (var val in values)
            {
                switch (val.ValueType)
                {
                    case EventIDRangeType.EID_ALL:
                        eqObject.SetAllAccept();
                        break;
                    case EventIDRangeType.EID_LIST:
                        eqObject.SetEventIDs(val.Provider, val.EventIds);
                        break;
                    case EventIDRangeType.EID_RANGE:
                        eqObject.SetEventIDByRange(val.Provider, val.EventIds[0], val.EventIds[1]);
                        break;
                    default:
                        throw new NotImplementedException("Invalid EventIDRangeType was found.");
                }
            }

            return eqObject;
        }

        private string MakeQuery(List<EventLogProviderValue> values, EventRecordIDRange range)
        {
            var querySb = new StringBuilder();

            var eventIDRangeQueryString = MakeRangeQuery(range);
            var providerQueryString = MakeProviderQuery(values);

            // With neither a record-range clause nor a provider clause, "*" selects every event.
            if (string.IsNullOrEmpty(eventIDRangeQueryString) && string.IsNullOrEmpty(providerQueryString))
            {
                return "*";
            }

            querySb.Append("*[System[");
            querySb.Append(eventIDRangeQueryString);

            // The " and " joiner is written only when both clauses are present, so that a lone
            // clause sits directly inside System[...].
            if (!string.IsNullOrEmpty(eventIDRangeQueryString) && !string.IsNullOrEmpty(providerQueryString))
            {
                querySb.Append(" and ");
            }

            querySb.Append(providerQueryString);
            querySb.Append("]]");

            return querySb.ToString();
        }

        private string MakeRangeQuery(EventRecordIDRange eventIDRange)
        {
            if (eventIDRange == null)
            {
                return string.Empty;
            }


            // TryGetValue leaves func null for a range type missing from the table, and the check
            // below turns that case into an exception.
            eventRecordIDFuncs.TryGetValue(eventIDRange.RangeType, out var func);

            if (func == null)
            {
                var e = new NotImplementedException("Fucntion for particular EventRecordIDRangeType is not implemented.");

                // Attaches the offending range type to the exception under the key
                // "EventRecordIdRangeType" before throwing it.
                e.AddData("EventRecordIdRangeType", eventIDRange.RangeType.ToString());
                throw e;
            }

            return func(eventIDRange);
        }

        /// <summary>
        /// Works in two passes. The first pass simplifies the values: range filters are kept as
        /// they are, list filters with the same ProviderKind are merged into one, and any EID_ALL
        /// makes the whole clause empty. The second pass renders each remaining value and OR-s the
        /// pieces inside one outer pair of parentheses.
        /// </summary>
        private string MakeProviderQuery(List<EventLogProviderValue> values)
        {
            var queryStringBuilder = new StringBuilder();
            var tempQueryStringBuilder = new StringBuilder();
            var providerPartialQueries = new List<string>();
            var simplifiedValues = new List<EventLogProviderValue>();

            foreach (var value in values)
            {
                if (value.ValueType == EventIDRangeType.EID_RANGE)
                {
                    simplifiedValues.Add(value);
                    continue;
                }

                if (value.ValueType == EventIDRangeType.EID_LIST)
                {
                    // Looks only at list entries already kept, matching on ProviderKind; the
                    // variable name aside, the entry it finds is a list.
                    var rangeValue = simplifiedValues
                        .Where(item => item.ValueType == EventIDRangeType.EID_LIST)
                        .FirstOrDefault(item => item.ProviderKind == value.ProviderKind);

                    if (rangeValue == null)
                    {
                        simplifiedValues.Add(value);
                    }
                    else
                    {
                        // The merged entry replaces the old one at the end of the list, and it
                        // holds the union of both ID lists: [1,2] and [2,3] become [1,2,3].
                        simplifiedValues.Remove(rangeValue);

                        var listValue = new EventLogProviderValue(
                            rangeValue.ProviderKind,
                            rangeValue.EventIds.Union(value.EventIds).Distinct().ToList(),
                            rangeValue.ValueType);

                        simplifiedValues.Add(listValue);
                    }

                    continue;
                }

                if (value.ValueType == EventIDRangeType.EID_ALL)
                {
                    // Returns at once, so range and list filters already seen are dropped as well:
                    // the result places no limit on provider or event ID.
                    return string.Empty;
                }
            }

            foreach (var value in simplifiedValues)
            {
                switch (value.ValueType)
                {
                    case EventIDRangeType.EID_LIST:

                        tempQueryStringBuilder.Clear();

                        // The provider name is written only for a specific provider kind; ALL and
                        // Undefined produce an ID-only condition.
                        if (value.ProviderKind != EventLogProviderKind.ALL && value.ProviderKind != EventLogProviderKind.Undefined)
                        {
                            tempQueryStringBuilder.Append("(");

                            var providerPart = $"Provider[@Name='{value.Provider}']";

                            if (!string.IsNullOrEmpty(providerPart))
                            {
                                tempQueryStringBuilder.Append(providerPart);
                            }
                        }

                        // Joins the IDs with "or", e.g. 4624 and 4625 give "EventID=4624 or
                        // EventID=4625". Aggregate throws on an empty sequence, so every list
                        // filter reaching this point needs at least one ID.
                        var eidList = value.EventIds
                            .Select(item => $"EventID={item}")
                            .Aggregate((item1, item2) => $"{item1} or {item2}");

                        if (tempQueryStringBuilder.Length > 0 && !string.IsNullOrEmpty(eidList))
                        {
                            tempQueryStringBuilder.Append(" and ");
                        }

                        if (!string.IsNullOrEmpty(eidList))
                        {
                            tempQueryStringBuilder.Append("(");
                            tempQueryStringBuilder.Append(eidList);
                            tempQueryStringBuilder.Append(")");
                        }

                        if (value.Provider != "*")
                        {
                            tempQueryStringBuilder.Append(")");
                        }

                        providerPartialQueries.Add(tempQueryStringBuilder.ToString());
                        break;

                    case EventIDRangeType.EID_RANGE:

                        // As with lists, ALL and Undefined provider kinds drop the provider name
                        // and keep only the inclusive EventID bounds.
                        var queryString = value.ProviderKind == EventLogProviderKind.ALL ||
                                          value.ProviderKind == EventLogProviderKind.Undefined
                            ? RangeConditionWithoutProvider(value)
                            : RangeConditionWithProvider(value);

                        providerPartialQueries.Add(queryString);
                        break;

                    default:
                        break;
                }
            }

            // With no pieces, the result is an empty string, and MakeQuery then writes no provider
            // clause.
            if (providerPartialQueries.Count > 0)
            {
                queryStringBuilder.Append("(");
                queryStringBuilder.Append(string.Join(" or ", providerPartialQueries.ToArray()));
                queryStringBuilder.Append(")");
            }

            return queryStringBuilder.ToString();
        }

        private static string RangeConditionWithProvider(EventLogProviderValue value)
        {
            return $"(Provider[@Name='{value.Provider}'] and (EventID >= {value.EventIds[0]} and EventID <= {value.EventIds[1]}))";
        }

        private static string RangeConditionWithoutProvider(EventLogProviderValue value)
        {
            return $"(EventID >= {value.EventIds[0]} and EventID <= {value.EventIds[1]})";
        }

        /// <summary>
        /// Matches an ID when any inner finder matches it. The finders are copied into a private
        /// list, so later changes to the source sequence have no effect.
        /// </summary>
        public class EidFinder : IEidFinder
        {
            private readonly List<IEidFinder> finders;

            public EidFinder(IEnumerable<IEidFinder> finders)
            {
                this.finders = new List<IEidFinder>();
                this.finders.AddRange(finders);
            }

            public bool Find(int target)
            {
                return finders.Any(finder => finder.Find(target));
            }
        }

        private class EidRangeFinder : IEidFinder
        {
            private int min;
            private int max;

            /// <summary>
            /// The bounds are ordered here, so (10, 5) and (5, 10) both match 5 through 10
            /// inclusive.
            /// </summary>
            public EidRangeFinder(int start, int end)
            {
                if (start < end)
                {
                    min = start;
                    max = end;
                }
                else
                {
                    min = end;
                    max = start;
                }
            }

            public bool Find(int target)
            {
                return min <= target && target <= max;
            }
        }

        private class EidListFinder : IEidFinder
        {
            private readonly Dictionary<int, int> dic;

            /// <summary>
            /// The dictionary serves as a set: duplicate IDs are skipped, and each lookup is
            /// constant-time.
            /// </summary>
            public EidListFinder(IEnumerable<int> targets)
            {
                dic = new Dictionary<int, int>();

                foreach (var target in targets)
                {
                    if (dic.ContainsKey(target))
                    {
                        continue;
                    }

                    dic.Add(target, target);
                }
            }

            public bool Find(int target)
            {
                return dic.ContainsKey(target);
            }
        }

        /// <summary>
        /// Returned alone by MakeEidFinder when an EID_ALL filter is present, and it accepts every
        /// ID.
        /// </summary>
        private class EidAllFinder : IEidFinder
        {
            public bool Find(int target)
            {
                return true;
            }
        }

        public interface IEidFinder
        {
            bool Find(int target);
        }
    }
}
