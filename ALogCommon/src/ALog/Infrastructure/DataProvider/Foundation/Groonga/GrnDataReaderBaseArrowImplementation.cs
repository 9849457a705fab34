/*
 * Reads rows from a sequence of Groonga Arrow record batches as a forward-only cursor, moving to
 * the next batch when the row index passes the current batch's length. A batch flagged IsHeadData
 * ends reading and carries a status: a nonzero return code in its first column raises an exception
 * with the message from its fourth column. Column names map to indexes taken from the first
 * batch's schema. GetEntity copies each schema field into the public property of the same name by
 * reflection, caching the property lookups per entity type. The ValueGetter helpers turn Arrow
 * timestamp, string and list columns into .NET values.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Reflection;
using Apache.Arrow;
using Apache.Arrow.Types;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnDataReaderBaseArrowImplementation : IGrnDataReaderBase
    {
        private Dictionary<string, int> _nameToIndexDictionary;
        private IEnumerable<GroongaRecordBatch> _selectData;
        private IEnumerator<GroongaRecordBatch> _selectDataEnumerator;
        private GroongaRecordBatch _currentRecordBatchTuple;
        private int _currentRecordBatchCurrentRowIndex;

        private CashInfo _cashInfo;

        public int FieldCount => _currentRecordBatchTuple.RecordBatch.ColumnCount;

        public object this[string name] => ValueGetter.GetValue(
            _currentRecordBatchCurrentRowIndex,
            _currentRecordBatchTuple.RecordBatch.Column(_nameToIndexDictionary[name]));

        public object this[int i] => ValueGetter.GetValue(
            _currentRecordBatchCurrentRowIndex,
            _currentRecordBatchTuple.RecordBatch.Column(i));

        private bool IsReadAll => _currentRecordBatchTuple.IsHeadData;

        public void Initialize(IEnumerable<GroongaRecordBatch> selectData)
        {
            _selectData = selectData;
            _selectDataEnumerator = _selectData.GetEnumerator();

            // Passing -1 makes the first Read increment the index to 0, the first row. Later
            // batches start at 0 because Read increments the index before it switches batches.
            SwitchToNextRecordBatchIfNeeded(rowIndexForInitialize: -1);
            InitializeNameToIndexDic();
        }

        public void InitializeNameToIndexDic()
        {
            // If the first batch is already the head batch, there are no data rows, and the
            // dictionary stays unset.
            if (IsReadAll)
            {
                return;
            }

            var schema = _currentRecordBatchTuple.RecordBatch.Schema;

            _nameToIndexDictionary = new Dictionary<string, int>();

            var i = 0;
            foreach (var val in schema.Fields.Values)
            {
                _nameToIndexDictionary[val.Name] = i++;
            }
        }

        public bool Read()
        {
            // The index is incremented first, so it passes the batch length at the end of a batch
            // and triggers the switch. Example: a 3-row batch reads rows 0, 1 and 2; the fourth
            // Read gives 3, and 3 <= 3 moves to the next batch at row 0.
            _currentRecordBatchCurrentRowIndex++;

            SwitchToNextRecordBatchIfNeeded();

            // Returns false once a head batch is current, because the switch condition never
            // advances past one.
            if (IsReadAll)
            {
                return false;
            }

            return true;
        }

        public DateTime GetDateTime(int ordinal)
        {
            return (DateTime)this[ordinal];
        }

        public TEntity GetEntity<TEntity>() where TEntity : class, new()
        {
            var result = new TEntity();
            var classType = result.GetType();

            // Do the followings just once to reduce the cost of reflection, making the class variable 'cashInfo'.
            if (_cashInfo == null || _cashInfo.ClassType != classType)
            {
                _cashInfo = new CashInfo() { ClassType = classType };

                var propertyInfos = new Dictionary<string, PropertyInfo>();
                foreach (var key in _currentRecordBatchTuple.RecordBatch.Schema.Fields.Keys)
                {
                    // GetProperty returns null for a field with no matching public property. That
                    // null is cached and raises the mismatch exception below.
                    propertyInfos.Add(key, classType.GetProperty(key, BindingFlags.Public | BindingFlags.Instance));
                }

                _cashInfo.PropertyInfos = propertyInfos;
            }

            foreach (var key in _currentRecordBatchTuple.RecordBatch.Schema.Fields.Keys)
            {
                var propertyInfo = _cashInfo.PropertyInfos[key];
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(result, this[key]);
                }
                else
                {
                    throw new Exception("Entity does not match an item of query.");
                }
            }

            return result;
        }

        private void SwitchToNextRecordBatchIfNeeded(int rowIndexForInitialize = 0)
        {
            // Moves on when no batch is loaded yet or when the row index has run past a non-head
            // batch. An exhausted enumerator leaves the current batch in place.
            if (_currentRecordBatchTuple == null ||
                (!IsReadAll && (_currentRecordBatchTuple.RecordBatch.Length <=
                                _currentRecordBatchCurrentRowIndex)))
            {
                if (_selectDataEnumerator.MoveNext())
                {
                    _currentRecordBatchTuple = _selectDataEnumerator.Current;
                    _currentRecordBatchCurrentRowIndex = rowIndexForInitialize;

                    // Checked only when a new batch becomes current, so a failing head batch
                    // throws from Initialize or Read.
                    ThrowIfAbnormalReturnCode();
                }
                else
                {
                    return;
                }
            }
        }

        private void ThrowIfAbnormalReturnCode()
        {
            if (!_currentRecordBatchTuple.IsHeadData)
            {
                return;
            }

            var recordBatch = _currentRecordBatchTuple.RecordBatch;
            var returnCode = (recordBatch.Column(0) as Int32Array)?.GetValue(0);
            // A null code, which comes from a first column that is not Int32, does not equal 0 and
            // is treated as an error.
            if (returnCode == 0)
            {
                return;
            }

            var errorMessage = (recordBatch.Column(3) as StringArray)?.GetString(0);
            throw new Exception(errorMessage);
        }

        private class CashInfo
        {
            public Type ClassType { get; set; }

            public Dictionary<string, PropertyInfo> PropertyInfos { get; set; }
        }

        private static partial class ValueGetter
        {
            private static string GetStringTypeValue(int rowIndex, StringArray array)
            {
                return GetStringValue(rowIndex, array);
            }

            private static DateTime GetTimeStampValue(int rowIndex, TimestampArray array)
            {
                var valueOrDefault = array.GetValue(rowIndex);
                if (!valueOrDefault.HasValue)
                {
                    return DateTime.MinValue;
                }

                // Dividing the raw value by 1,000,000 gives milliseconds, so the value is read as
                // nanoseconds since the Unix epoch. The UTC result is then converted to local
                // time. Example: 1,000,000,000 becomes 1000 ms, one second after the epoch.
                return DateTimeOffset
                        .FromUnixTimeMilliseconds(valueOrDefault.Value / 1000000)
                        .DateTime
                        .ToLocalTime();
            }

            private static System.Array GetListTypeValue(int rowIndex, ListArray array)
            {
                var slicedArray = array.GetSlicedValues(rowIndex);
                var count = slicedArray.Length;

                if (slicedArray is StringArray stringArray)
                {
                    var results = new string[count];
                    for (var i = 0; i < count; i++)
                    {
                        results[i] = GetStringValue(i, stringArray);
                    }

                    return results;
                }

                if (slicedArray is Int32Array intArray)
                {
                    var results = new int[count];
                    for (var i = 0; i < count; i++)
                    {
                        results[i] = intArray.GetValue(i).GetValueOrDefault();
                    }

                    return results;
                }

                // Lists of any other element type yield null.
                return null;
            }

            private static string GetStringValue(int index, StringArray array)
            {
                if (!array.IsValid(index))
                {
                    return null;
                }

                // Separates an empty string from a null entry, which already returned null above.
                if (array.GetValueLength(index) == 0)
                {
                    return "";
                }

                return array.GetString(index);
            }
        }
    }
}
