/*
 * Passes every reader call to an injected IGrnDataReaderBase, so subclasses can be fed either JSON
 * select results or Arrow record batches. Each Initialize overload acts only when the
 * implementation is of the matching type, and silently does nothing otherwise.
 */
using Apache.Arrow;
using System.Collections.Generic;
using System.Data.SQLite;
using ALog.Domain.Common;
using Newtonsoft.Json;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public abstract class GrnDataReaderBase : IGrnDataReaderBase
    {
        protected IGrnDataReaderBase GrnDataReaderBaseImplementation { get; }
        public int FieldCount => GrnDataReaderBaseImplementation.FieldCount;

        public object this[string name] => GrnDataReaderBaseImplementation[name];
        public object this[int i] => GrnDataReaderBaseImplementation[i];

        public bool Read()
        {
            return GrnDataReaderBaseImplementation.Read();
        }

        public TEntity GetEntity<TEntity>() where TEntity : class, new()
        {
            return GrnDataReaderBaseImplementation.GetEntity<TEntity>();
        }

        protected GrnDataReaderBase(IGrnDataReaderBase grnDataReaderBaseImplementation)
        {
            GrnDataReaderBaseImplementation = grnDataReaderBaseImplementation;
        }

        /// <summary>
        /// Passes the data, the record count and the start index unchanged to the JSON
        /// implementation.
        /// </summary>
        protected void Initialize(dynamic selectData, int countOfRecordsActuallyTaken, int indexOfInitialRecord = 2)
        {
            (GrnDataReaderBaseImplementation as GrnDataReaderBaseImpJsonImplementation)
                ?.Initialize(selectData, countOfRecordsActuallyTaken, indexOfInitialRecord);
        }

        protected void Initialize(IEnumerable<GroongaRecordBatch> selectData)
        {
            (GrnDataReaderBaseImplementation as GrnDataReaderBaseArrowImplementation)?.Initialize(selectData);
        }
    }
}
