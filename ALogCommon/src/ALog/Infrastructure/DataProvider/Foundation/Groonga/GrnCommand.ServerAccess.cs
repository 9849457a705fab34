/*
 * Carries every GrnCommand request to the Groonga HTTP server at Connection + "/" + command. Plain
 * commands POST URL-encoded parameters and return the JSON reply deserialised as a dynamic value;
 * callers read [0][0] as the return code and [0][3] as the message. Load commands put parameters
 * in the query string and POST either a JSON array or an Arrow stream.
 * AccessServerWithArrowStreamResponse lazily yields Arrow record batches. WebExceptions pass
 * through ExecuteAndCaptureWebException, which logs the server's error body and rethrows as
 * GrnCommandErrorException. After a JSON reply is parsed, the thread waits for the time
 * GrnQueryExecuteSpanManager returns.
 */
using System;
using System.Net;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ALog.Domain.Common;
using Apache.Arrow;
using Apache.Arrow.Ipc;
using Newtonsoft.Json;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        /// <summary>
        /// Groongaサーバへ接続する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="param">パラメータ</param>
        /// <param name="timeout">応答タイムアウト(ミリ秒指定)</param>
        /// <returns></returns>
        private dynamic AccessServer(string command, string param, int timeout = 600000)
        {
            // body stays empty unless deserialisation fails, so the catch below can log it or an
            // empty string.
            dynamic resjson = null;
            string body = "";

            string url = Connection + "/" + command;

            try
            {
                // The request is sent and the response headers are received here. HTTP errors
                // become GrnCommandErrorException before any stream is opened.
                var req = ExecuteAndCaptureWebException(() => PostUrlEncodedParamAndGetResponse(url, param, timeout), url, param);

                // 応答を受け取って逆シリアライズする
                using (req)
                using (var stream = req.GetResponseStream())
                using (var bfs = new BufferedStream(stream, 81920))
                using (var grnResponseStream = new GrnResponseStream(bfs, _defaultEncoding.GetMaxByteCount(128)))
                using (var reader = new StreamReader(grnResponseStream, _defaultEncoding))
                using (var jstream = new JsonTextReader(reader))
                {
                    // The read timeout is set on the raw network stream before the first read,
                    // which the deserialiser triggers through the reader chain.
                    stream.ReadTimeout = timeout;

                    try
                    {
                        var serializer = new JsonSerializer();
                        resjson = serializer.Deserialize(jstream);

                    }
                    catch // デシリアライズ失敗ならここに来る
                    {
                        // The bytes held by GrnResponseStream, whose size argument comes from the
                        // maximum byte count of 128 characters, are decoded for the log. The
                        // original exception is then rethrown.
                        body = _defaultEncoding.GetString(grnResponseStream.ToArray());
                        throw;
                    }
                }

                // GroongaCE対応：CEではクエリ完了時に応答できる絶対時刻の2秒間にまたがって検索を実行していると応答送信した直後に切断されてしまう
                // サーバ側の修正がリリースされた後は不要となる処理だが、修正のリリースにあたりお客様環境のサーバが利用する可能性は無いため（前提条件）、GroongaCEと明記する
                int waitTime = GrnQueryExecuteSpanManager.Instance.GetSleepMilliSeconds();
                _logger.Trace($"AccessServer WaitTimeMilliSeconds : {waitTime}");
                // The wait happens only after a successful parse, since any exception above skips
                // it.
                System.Threading.Thread.Sleep(waitTime);
            }
            catch (JsonReaderException)
            {
                // The body is capped at 128 characters. For example, a 300-character body logs its
                // first 128 characters, while a 50-character body logs whole.
                body = body.Substring(0, body.Length <= 128 ? body.Length : 128);
                _logger.Info("JsonReaderException: URL:{0}, Body:{1}\n  ResponseBody:{2}", url, param, body);
                _logger.LogMessage(MessageID.DAT_E_8006);
                throw;
            }
            return resjson;
        }

        /// <summary>
        /// Groongaサーバからのレスポンスストリームを遅延評価で取得する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="param">パラメータ</param>
        /// <param name="timeout">応答タイムアウト(ミリ秒指定)</param>
        /// <param name="endAction">終了処理</param>
        /// <returns></returns>
        public IEnumerable<GroongaRecordBatch> AccessServerWithArrowStreamResponse(string command, string param, int timeout = 600000, Action endAction = null)
        {
            // Because this is an iterator, no request is sent until the caller starts enumerating
            // the result.
            string url = Connection + "/" + command;
            bool isEndActionExecuted = false;

            try
            {
                var response = ExecuteAndCaptureWebException(() => PostUrlEncodedParamAndGetResponse(url, param, timeout), url, param);

                // 応答を受け取ってArrowのRecordBatchを遅延評価で生成する（query_foreach関数の場合は末尾以外にもRecordBatchがある場合があるが）
                using (response)
                using (var stream = response.GetResponseStream())
                using (var grnResponseStream = new BufferedStream(stream, 81920))
                {
                    stream.ReadTimeout = timeout;
                    // The leaveOpen argument true keeps the buffered stream open when this reader
                    // is disposed, so the second reader can continue from the same position.
                    using (var arrowStreamReader = new ArrowStreamReader(grnResponseStream, true))
                    {
                        RecordBatch recordBatch = arrowStreamReader.ReadNextRecordBatch();
                        while (recordBatch != null)
                        {
                            // Batches from the first reader are flagged false, and those read
                            // after the reinstantiation below are flagged true.
                            yield return new GroongaRecordBatch(recordBatch, false);
                            recordBatch = arrowStreamReader.ReadNextRecordBatch();
                        }
                    }

                    // command実行が終わったタイミングでGroonga側からストリームが切断されるため、ArrowStreamReaderをインスタンス化し直して残りのRecordBatchを読み込む事でFooterを読み込み、ストリーム読み込み完了を検知する
                    using (var arrowStreamReaderForFooter = new ArrowStreamReader(grnResponseStream))
                    {
                        RecordBatch recordBatch = arrowStreamReaderForFooter.ReadNextRecordBatch();
                        while (recordBatch != null)
                        {
                            if (!isEndActionExecuted)
                            {
                                // endAction runs once, just before the first batch from the second
                                // reader is handed out. An exception from it here propagates to
                                // the caller.
                                endAction?.Invoke();
                                isEndActionExecuted = true;
                            }
                            yield return new GroongaRecordBatch(recordBatch, true);
                            recordBatch = arrowStreamReaderForFooter.ReadNextRecordBatch();
                        }
                    }
                }
            }
            finally
            {
                // The finally block runs when enumeration finishes, when the enumerator is
                // disposed early, or when an exception occurs. It invokes endAction if no batch
                // came from the second reader, logging and swallowing any exception that endAction
                // throws.
                if (!isEndActionExecuted)
                {
                    try
                    {
                        endAction?.Invoke();
                    }
                    catch (Exception e)
                    {
                        _logger.Info(e.Message);
                    }
                }
            }
        }

        private WebResponse PostUrlEncodedParamAndGetResponse(string url, string param, int timeout)
        {
            var req = CreateWebRequest(url);

            req.Method = "POST";
            req.ContentType = FORM_URLENCODED_CONTENT_TYPE;
            req.Proxy = null; // プロキシ設定を無効に設定してプロキシ探索を抑止する。
            req.Timeout = timeout;

            // POST で先頭に100をつけないようにする。
            req.ServicePoint.Expect100Continue = false;

            // Closing the buffered stream flushes its bytes into the request stream before
            // GetResponse is called.
            using (var bfs = new BufferedStream(req.GetRequestStream()))
            {
                // A null parameter string is sent as an empty body.
                byte[] PostData = Encoding.UTF8.GetBytes(param ?? "");
                int PostLength = PostData.Length;

                // bufferに書き込む
                bfs.Write(PostData, 0, PostLength);
                bfs.Close();
            }

            return req.GetResponse();
        }

        private dynamic ExecuteAndCaptureWebException(Func<dynamic> action, string url, string body)
        {
            try
            {
                return action.Invoke();
            }
            catch (WebException e)
            {
                // e.Response is null for failures without an HTTP reply, such as a timeout or
                // refused connection, and only the URL and parameters are logged then.
                Stream resBodyStream = e.Response?.GetResponseStream();
                string resBody = "";

                if (resBodyStream != null)
                {
                    using (StreamReader sr = new StreamReader(resBodyStream, _defaultEncoding))
                    {
                        resBody = sr.ReadToEnd();
                    }
                }

                if (resBody == "")
                {
                    _logger.Info("Groonga Response Error: URL:{0}, Body:{1}", url, body);
                    throw new GrnCommandErrorException(e.Message);
                }
                else
                {
                    // When isResponseCancel accepts the status and body, logging is skipped, but
                    // the exception is still thrown. The cast assumes a non-empty body came from
                    // an HttpWebResponse.
                    if (!isResponseCancel(((HttpWebResponse)e.Response).StatusCode, resBody))
                    {
                        resBody = resBody.Substring(0, resBody.Length <= 128 ? resBody.Length : 128);
                        _logger.Info("Groonga Response Error: URL:{0}, Body:{1}\n ErrorBody:{2}", url, body, resBody);
                    }
                    // Only e.Message is carried into the new exception; the server's error body
                    // appears only in the log.
                    throw new GrnCommandErrorException(e.Message);
                }
            }
        }

        /// <summary>
        /// Groongaサーバへ接続する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="param">パラメータ</param>
        /// <param name="requestId">リクエストID</param>
        /// <param name="timeout">応答タイムアウト(ミリ秒指定)</param>
        /// <returns></returns>
        private dynamic AccessServer(string command, string param, string requestId, int timeout = 600000)
        {
            // The id is appended without encoding. With an empty param the string begins with
            // "&request_id=".
            param = param + "&request_id=" + requestId;
            return AccessServer(command, param, timeout);
        }

        /// <summary>
        /// Groongaサーバへパラメータを渡さずに接続する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="timeout">応答タイムアウト(ミリ秒指定)</param>
        /// <returns></returns>
        private dynamic AccessServerNonParameter(string command, int timeout = 600000)
        {
            return AccessServer(command, "", timeout);
        }

        /// <summary>
        /// GroongaサーバへPOSTで接続する
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="param">パラメータ</param>
        /// <param name="jsondata">Bodyに渡すJSON形式データ</param>
        /// <param name="timeout">応答タイムアウト(ミリ秒指定)</param>
        /// <returns></returns>
        private dynamic AccessServerPostData(string command, string param, GrnJsonBuffer jsondata, int timeout)
        {
            // The command's parameters travel in the query string because the body carries the
            // data.
            Uri url = new Uri(Connection + "/" + command + "?" + param);

            return ExecuteAndCaptureWebException(() =>
             {
                 // The buffer's contents are wrapped in "[" and "]" with line breaks, so the
                 // server receives one JSON array.
                 byte[] head = _defaultEncoding.GetBytes("[\r\n");
                 byte[] tail = _defaultEncoding.GetBytes("\r\n]");

                 HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);

                 req.Method = "POST";
                 req.ContentType = JSON_CONTENT_TYPE;
                 req.Proxy = null; // プロキシ設定を無効に設定してプロキシ探索を抑止する。
                 req.Timeout = timeout;

                 // POST で先頭に100をつけないようにする。
                 req.ServicePoint.Expect100Continue = false;

                 using (var s = req.GetRequestStream())
                 using (var bfs = new BufferedStream(s, 81920))
                 {
                     s.WriteTimeout = timeout;

                     // bufferに書き込む
                     bfs.Write(head, 0, head.Length);

                     // MoveTo writes the buffered JSON into the request stream and returns the
                     // length, which is used only for the debug log.
                     long length = jsondata.MoveTo(bfs);

                     _logger.Debug("StartPost length=" + length.ToString() + head.Length.ToString() + tail.Length.ToString());

                     bfs.Write(tail, 0, tail.Length);
                     bfs.Close();
                 }

                 _logger.Debug("endpost");

                 dynamic messageBody = GetPostResult(req);


                 // The third element of the response header is logged as the execution time.
                 _logger.Debug("exectime=" + messageBody[0][2].ToString());

                 // GroongaCE対応：CEではクエリ完了時に応答できる絶対時刻の2秒間にまたがって検索を実行していると応答送信した直後に切断されてしまう
                 // サーバ側の修正がリリースされた後は不要となる下記の処理だが、本メソッドが実行される「EnqueueDatabaseStatement.exe」はお客様環境では利用しないため（DB化・Domain作成者の前提条件）、GroongaCEと明記する
                 int waitTime = GrnQueryExecuteSpanManager.Instance.GetSleepMilliSeconds();
                 _logger.Trace($"AccessServer WaitTimeMilliSeconds : {waitTime}");
                 System.Threading.Thread.Sleep(waitTime);

                 return messageBody;
             }, url.AbsoluteUri, "");
        }

        /// <summary>
        /// Groongaサーバへアクセスする。
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="param">パラメータ</param>
        /// <param name="recordBatchList">Bodyに渡すArrow形式データ</param>
        /// <param name="timeout">応答タイムアウト(ミリ秒指定)</param>
        /// <returns></returns>
        private dynamic AccessServerPostData(string command, string param, IEnumerable<RecordBatch> recordBatchList, int timeout)
        {
            Uri url = new Uri(Connection + "/" + command + "?" + param);

            return ExecuteAndCaptureWebException(() =>
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);

                req.Method = "POST";
                req.ContentType = MIMEInfo.APACHEARROWCONTENT;
                req.Proxy = null; // プロキシ設定を無効に設定してプロキシ探索を抑止する。
                req.Timeout = timeout;

                // POST で先頭に100をつけないようにする。
                req.ServicePoint.Expect100Continue = false;

                using (var s = req.GetRequestStream())
                using (var bfs = new BufferedStream(s, 81920))
                using (var bfsWriter = new BufferedStreamWriter(bfs, 81920))
                {
                    s.WriteTimeout = timeout;

                    // The writer takes its schema from the first batch, and every later batch is
                    // written under that schema. An empty sequence makes First throw
                    // InvalidOperationException before any data is sent.
                    using (var arrowStreamWriter = new ArrowStreamWriter(bfsWriter, recordBatchList.First().Schema))
                    {
                        foreach (var recordBatch in recordBatchList)
                        {
                            arrowStreamWriter.WriteRecordBatch(recordBatch);
                        }
                    }

                    // Closing the buffered stream after the Arrow writer is disposed pushes the
                    // remaining bytes to the request before the response is awaited.
                    bfs.Close();
                }

                dynamic messageBody = GetPostResult(req);
                return messageBody;
            }, url.AbsoluteUri, "");
        }

        /// <summary>
        /// The whole reply is read into a string and then parsed with JsonConvert, which yields a
        /// JToken-based value that callers index dynamically.
        /// </summary>
        private dynamic GetPostResult(HttpWebRequest req)
        {
            using (var resp = req.GetResponse())
            using (var s = resp.GetResponseStream())
            using (var sr = new StreamReader(s, _defaultEncoding))
                return JsonConvert.DeserializeObject(sr.ReadToEnd());
        }
    }
}
