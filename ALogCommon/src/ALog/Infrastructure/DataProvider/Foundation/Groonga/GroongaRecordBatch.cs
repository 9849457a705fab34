/*
 * Wraps an Apache Arrow RecordBatch from a Groonga query with a flag telling whether it holds
 * header data. Both are set once in the constructor.
 */
using Apache.Arrow;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaのクエリの戻り値
    /// </summary>
    public class GroongaRecordBatch
    {
        public RecordBatch RecordBatch { get; }

        /// <summary>
        /// ヘッダー情報が含まれるカラムか。
        /// </summary>
        public bool IsHeadData { get; }

        public GroongaRecordBatch(RecordBatch recordBatch, bool isHeadData)
        {
            this.RecordBatch = recordBatch;
            this.IsHeadData = isHeadData;
        }
    }
}
