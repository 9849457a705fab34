using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Read the search result of Groonga in order.
    /// The data to be read is the data that Groonga responded by executing the query using Groonga.Query.Execute.
    /// </summary>
    public class GrnDataReaderBaseImpJsonImplementation : IGrnDataReaderBase
    {
        /// <summary>
        /// Initial value of date and time
        /// UTC 1970/01/01
        /// </summary>
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Holds the object obtained as the execution result of Groonga.Query.Execute.
        /// </summary>
        private dynamic _selectData;

        /// <summary>
        /// Record index number currently held
        /// The initial value is -1
        /// </summary>
        private int _currentrow;

        /// <summary>
        /// Number of leading records containing non-data
        /// </summary>
        private int _initialRecordIndex;

        /// <summary>
        /// Number of data records
        /// (Excluding leading non-data records)
        /// </summary>
        private int _countOfRecordsActuallyTaken;

        /// <summary>
        /// The number of data fields to retrieve
        /// </summary>
        public int FieldCount { get { return _field.Count; } }

        /// <summary>
        /// Access data by specifying a field name
        /// </summary>
        public dynamic this[string name]
        {
            get
            {
                var i = _field.FirstOrDefault(pair => pair.Key == name).Value;

                if (i == null)
                {
                    throw new IndexOutOfRangeException("Key not found. [" + name + "]"); 
                }

                var dataValue = _selectData[CurrentRowIndex][i.Position];
                if (dataValue is JArray)
                {
                    return ConvertArray(_selectData[CurrentRowIndex][i.Position] as JArray, i.DataType);
                }

                return ConvertData(_selectData[CurrentRowIndex][i.Position], i.DataType);
            }
        }

        /// <summary>
        /// Access data by specifying a field index
        /// </summary>
        public dynamic this[int i]
        {
            get
            {
                if (_field.Count < i + 1) throw new IndexOutOfRangeException(string.Format("index {0} is out of range 0-{1}.", i, _field.Count));

                var data = _field.Single(x => x.Value.Position == i);

                var dataValue = _selectData[CurrentRowIndex][data.Value.Position];
                if (dataValue is JArray)
                {
                    return ConvertArray(_selectData[CurrentRowIndex][data.Value.Position] as JArray, data.Value.DataType);
                }

                return ConvertData(_selectData[CurrentRowIndex][data.Value.Position], data.Value.DataType);
            }
        }

        /// <summary>
        /// Returns the calculated value of "_initialRecordIndex + _currentrow"
        /// </summary>
        private int CurrentRowIndex { get { return _currentrow + _initialRecordIndex; } }

        /// <summary>
        /// Initialize
        /// * Analyze the acquisition result of Groonga
        /// </summary>
        /// <param name="selectData"></param>
        /// <param name="countOfRecordsActuallyTaken"></param>
        /// <param name="indexOfInitialRecord"></param>
        public void Initialize(object selectData, int countOfRecordsActuallyTaken, int indexOfInitialRecord = 2)
        {
            _selectData = selectData;
            _countOfRecordsActuallyTaken = countOfRecordsActuallyTaken;
            _initialRecordIndex = indexOfInitialRecord;

            _currentrow = -1;

            if (_countOfRecordsActuallyTaken == 0)
            {
                _field = new List<KeyValuePair<string, GroongaField>>();
                return;
            }

            int position = 0;
            _field = new List<KeyValuePair<string, GroongaField>>();
            var columns = _selectData[indexOfInitialRecord - 1];
            foreach (var column in columns)
            {
                var groongafield = new GroongaField();
                groongafield.Position = position;
                groongafield.DataType = column[1];

                _field.Add(new KeyValuePair<string, GroongaField>(column[0].ToString(), groongafield));
                position++;
            }
        }

        /// <summary>
        /// Read data in order, starting with the first row
        /// * "Read" at first execution moves to the first row.
        /// * In the 2nd and subsequent executions, it will move to the next line every time it is executed.
        /// * Return true if there are subsequent records
        /// </summary>
        /// <returns>
        /// True if there are subsequent records
        /// If there is no subsequent record, it returns False.
        /// </returns>
        public bool Read()
        {
            _currentrow++;
            if (_currentrow >= _countOfRecordsActuallyTaken)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Cache entity
        /// </summary>
        private CashInfo _cashinfo;

        /// <summary>
        /// Get record
        /// You can write flexibly by passing the class of parameter and return value as you like.
        /// </summary>
        /// <typeparam name="TEntity">Response return value</typeparam>
        /// <returns>Search Results</returns>
        public TEntity GetEntity<TEntity>() where TEntity : class, new()
        {
            var ret = new TEntity();
            var rettype = ret.GetType();

            if (_cashinfo == null || !_cashinfo.ClassType.Equals(rettype))
            {
                _cashinfo = new CashInfo();
                _cashinfo.ClassType = rettype;

                var props = new Dictionary<string, PropertyInfo>();
                _field.Select(pair => pair.Key).ToList().ForEach(x => props.Add(x, rettype.GetProperty(x, BindingFlags.Instance | BindingFlags.Public)));
                _cashinfo.PropertyInfos = props;
            }


            _field.Select(pair => pair.Key).ToList().ForEach(x =>
            {
                var prop = _cashinfo.PropertyInfos[x];

                if (prop != null)
                {
                    prop.SetValue(ret, this[x]);
                }
                else
                {
                    throw new Exception("Entity does not match an item of query.");
                }
            });

            return ret;
        }

        /// <summary>
        /// Convert acquired string data to original data
        /// </summary>
        /// <param name="value">Original data</param>
        /// <param name="datatype">Column type</param>
        /// <returns>Converted data</returns>
        private object ConvertData(object value, string datatype)
        {
            switch(datatype)
            {
                case "Bool":
                    return Convert.ToBoolean(value.ToString());
                case "ShortText":
                case "Text":
                case "LongText":
                    return value.ToString();
                case "Int8":
                    return Convert.ToSByte(value.ToString());
                case "UInt8":
                    return Convert.ToByte(value.ToString());
                case "Int16":
                    return Convert.ToInt16(value.ToString());
                case "UInt16":
                    return Convert.ToUInt16(value.ToString());
                case "Int32":
                    return Convert.ToInt32(value.ToString());
                case "UInt32":
                    return Convert.ToUInt32(value.ToString());
                case "Int64":
                    return Convert.ToInt64(value.ToString());
                case "UInt64":
                    return Convert.ToUInt64(value.ToString());
                case "Float":
                    return Convert.ToDouble(value.ToString());
                case "Time":
                    return FromUnixTime(value.ToString());
                default:
                    return value.ToString();
            }
        }

        /// <summary>
        /// Convert list data that has gotten string to original data
        /// </summary>
        /// <param name="values">Original data list</param>
        /// <param name="datatype">Column type</param>
        /// <returns>Converted data</returns>
        private object ConvertArray(Newtonsoft.Json.Linq.JArray values, string datatype)
        {
            int count = values.Children().Count();
            switch (datatype)
            {
                case "Bool":
                    return CreateArrayData<bool>(values, count);
                case "ShortText":
                case "Text":
                case "LongText":
                    return CreateArrayData<string>(values, count);
                case "Int8":
                    return CreateArrayData<sbyte>(values, count);
                case "UInt8":
                    return CreateArrayData<byte>(values, count);
                case "Int16":
                    return CreateArrayData<short>(values, count);
                case "UInt16":
                    return CreateArrayData<ushort>(values, count);
                case "Int32":
                    return CreateArrayData<int>(values, count);
                case "UInt32":
                    return CreateArrayData<uint>(values, count);
                case "Int64":
                    return CreateArrayData<long>(values, count);
                case "UInt64":
                    return CreateArrayData<ulong>(values, count);
                case "Float":
                    return CreateArrayData<double>(values, count);
                case "Time":
                    return CreateArrayData<System.DateTime>(values, count);
                default:
                    return CreateArrayData<string>(values, count);
            }
        }

        private T[] CreateArrayData<T>(Newtonsoft.Json.Linq.JArray values, int count)
        {
            // write T[].
            var buffer = new T[count];
            int i = 0;
            foreach (Newtonsoft.Json.Linq.JValue data in values.Children<Newtonsoft.Json.Linq.JValue>())
            {
                if (typeof(T) == typeof(DateTime))
                {
                    // because data is number, convert to DateTime.
                    buffer[i] = (T)(object)FromUnixTime((string)data.ToObject(typeof(string)));
                }
                else
                {
                    buffer[i] = (T)(data.ToObject(typeof(T)));
                }
                i++;
            }

            return buffer;
        }

        /// <summary>
        /// Column information of query execution result
        /// </summary>
        public class GroongaField
        {
            /// <summary>
            /// Column type
            /// </summary>
            public string DataType { get; set; }
            /// <summary>
            /// Row position
            /// The first row starts from 0
            /// </summary>
            public int Position { get; set; }
        }
        
        /// <summary>
        /// Cache info
        /// </summary>
        private class CashInfo
        {
            public Type ClassType { get; set; }

            public Dictionary<string, PropertyInfo> PropertyInfos { get; set; }

        }
        
        /// <summary>
        /// Column information of the query execution result, keyed by column name
        /// </summary>
        private List<KeyValuePair<string, GroongaField>> _field;

        /// <summary>
        /// Convert date information in Unixtime format to date and time
        /// * It is in Unix time format from Groonga
        /// </summary>
        /// <param name="unixTime">acquired data</param>
        /// <returns>Converted date data</returns>
        private static DateTime FromUnixTime(double unixTime)
        {
            var ret = UnixEpoch;
            ret = ret.AddSeconds(unixTime);

            return ret.ToLocalTime();
        }

        /// <summary>
        /// Convert date information in Unixtime format to date and time
        /// * It is in Unix time format from Groonga
        /// </summary>
        /// <param name="unixTime">acquired data</param>
        /// <returns>Converted date data</returns>
        private static DateTime FromUnixTime(string unixTime)
        {
            var r = Convert.ToDouble(unixTime);
            return FromUnixTime(r);
        }
    }
}
