/*
 * Builds a Groonga reader from either a JSON-parsed response or Arrow record batches, and picks
 * the matching base implementation for each. For JSON, the command name selects a parser. The
 * parser finds the row array, counts the data rows after its leading entries and stores the total
 * hit count before passing them to the base Initialize.
 */
using Apache.Arrow;
using Apache.Arrow.Ipc;

using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public class GrnNormalDataReader : GrnDataReaderBase
    {
        public int CountOfAllRecordsHit { get; private set; }

        public GrnNormalDataReader(string command, object rtnData) : base(new GrnDataReaderBaseImpJsonImplementation())
        {
            var commandRelatedToCountDic = new Dictionary<string, Action<object>> {
                {"select", InitializeForDefaultWithJson},
                {"logical_select", InitializeForDefaultWithJson},
                {"logical_range_filter", InitializeForLogicalRangeFilterWithJson}
            };

            // A command other than the three keys throws KeyNotFoundException here.
            commandRelatedToCountDic[command](rtnData);
        }
        public GrnNormalDataReader(string command, IEnumerable<GroongaRecordBatch> rtnData) : base(new GrnDataReaderBaseArrowImplementation())
        {
            Initialize(rtnData);
        }

        void InitializeForDefaultWithJson(dynamic rtnData)
        {
            var selectResult = (JArray)rtnData[1][0];
            // Excludes the first two elements: for example, 5 elements give 3, and fewer than 2
            // give 0.
            var resultCount = selectResult.Count - 2 >= 0 ? selectResult.Count - 2 : 0;
            CountOfAllRecordsHit = int.Parse(selectResult[0][0].ToString());
            Initialize(selectResult, resultCount, 2);
        }

        void InitializeForLogicalRangeFilterWithJson(dynamic rtnData)
        {
            var selectResult = (JArray)rtnData[1];
            var resultCount = selectResult.Count() - 1 >= 0 ? selectResult.Count() - 1 : 0;
            // -1 records that this response carries no total hit count.
            CountOfAllRecordsHit = -1;
            Initialize(selectResult, resultCount,1);
        }
    }
}
