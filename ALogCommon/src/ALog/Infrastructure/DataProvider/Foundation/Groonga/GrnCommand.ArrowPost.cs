/*
 * Posts a sequence of Arrow record batches to a Groonga URL as one chunked HTTP request, then
 * checks that the server reports as many loaded records as were sent. The whole exchange,
 * including the closing wait, runs inside ALogTransactionMasterManager, so update posts within the
 * process do not overlap. The first batch supplies the stream schema and the first key. Every
 * batch is then written in order, and the last key comes from the final batch for error messages.
 */
using Apache.Arrow.Ipc;
using Apache.Arrow.Types;
using Apache.Arrow;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using ALog.Domain.Common;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Apache Groongaへのコマンド発行クラス
    /// </summary>
    public partial class GrnCommand
    {
        public dynamic ArrowPostUpdate(Uri url, IEnumerable<RecordBatch> recordBatchList, int timeout)
        {
            return ALogTransactionMasterManager.Instance.ExecuteFunctionEx(() =>
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                int updateCount = 0;
                request.Method = "POST";
                request.ContentType = ARROW_STREAMING_CONTENT_TYPE; // 受信したいのはJSONかArrowなのでこれをセットする
                request.Proxy = null;
                request.Timeout = timeout;
                // Chunked sending lets batches stream out without knowing the body length in
                // advance, and turning off Expect: 100-continue sends the body without first
                // waiting for the server's go-ahead.
                request.ServicePoint.Expect100Continue = false;
                request.SendChunked = true;

                string firstkey;
                string lastkey;

                using (IEnumerator<RecordBatch> enumerator = recordBatchList.GetEnumerator())
                {
                    enumerator.MoveNext();
                    RecordBatch recordBatch = enumerator.Current;

                    // When the first batch is null, the server is not contacted and a result with
                    // a zero count is returned.
                    if (recordBatch == null)
                    {
                        return new object[] { new int[1], 0 };
                    }
                    var schema = recordBatch.Schema;

                    using (var r = request.GetRequestStream())
                    using (var buffeedStream = new BufferedStream(r, 4096 * 20))
                    using (var writer = new ArrowStreamWriter(buffeedStream, schema))
                    {
                        r.WriteTimeout = timeout;

                        // The _key column must be a StringArray; its first row marks the start of
                        // the key range named on failure.
                        firstkey = ((StringArray)recordBatch.Column("_key")).GetString(0);

                        do
                        {
                            recordBatch = enumerator.Current;
                            // Rows are summed across batches: batches of 1000 and 500 rows give
                            // 1500, and the server's reported count must equal this.
                            updateCount += recordBatch?.Length ?? 0;
                            writer.WriteRecordBatchAsync(recordBatch).Wait();
                        } while (enumerator.MoveNext());

                        writer.WriteEndAsync().Wait();
                        buffeedStream.Close();

                        lastkey = ((StringArray)recordBatch?.Column("_key"))?.GetString(Math.Max(recordBatch.Column("_key").Length - 1, 0)) ?? "";
                    }
                }

                _logger.Debug("endpost");
                dynamic jsonObjFlat = GetPostResult(request);
                _logger.Debug($"exectime=" + jsonObjFlat[0][2].ToString());

                int keyCount;
                // The second response element is the server's count of loaded records. Text that
                // is not an integer, or a count that differs from updateCount, fails the post with
                // the key range.
                if (int.TryParse(jsonObjFlat[1].ToString(), out keyCount))
                {
                    if (keyCount != updateCount)
                    {
                        throw new Exception($"could not update keys. [{firstkey}–{lastkey}]");
                    }
                }
                else
                {
                    throw new Exception($"could not update keys. [{firstkey}–{lastkey}]");
                }

                int waitMilliSeconds = GrnQueryExecuteSpanManager.Instance.GetSleepMilliSeconds();
                _logger.Trace(string.Format("AccessServer WaitTimeMilliSeconds : {0}", waitMilliSeconds));
                // 回線混雑時のサーバービジー対応（サーバーから一定時間アクセス禁止時間を取得する）
                Thread.Sleep(waitMilliSeconds);

                return jsonObjFlat;
            });
        }
    }
}
