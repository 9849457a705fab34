/*
 * Wraps several Groonga commands: normalize with NormalizerAuto, lock_acquire and lock_release on
 * a named target, and an unmap step. Each command goes through AccessServer with a 600000 timeout
 * argument. UnmapProcess holds LockThreadLimitChange and uses _memoryCheckStatus to mark an unmap
 * in progress. SafeUnmapProcess wraps UnmapProcess so that failures are only logged. The private
 * helpers build URL-encoded request parameters and recognise a cancelled request from an HTTP 408
 * response whose header status is -77.
 */
using ALog.Domain.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        /// <summary>
        /// 文字列を正規化した結果を返す
        /// </summary>
        /// <param name="value">正規化したい文字列</param>
        /// <returns>正規化された文字列</returns>
        public string NormalizeString(string value)
        {
            // ConvertParam trims the value before encoding it, so leading and trailing whitespace
            // never reaches the server. A null value throws NullReferenceException in that Trim
            // call.
            var param = new Dictionary<string, string>();
            param.Add("normalizer", "NormalizerAuto");
            param.Add("string", value);
            string sendParam = this.ConvertParam(param);
            var response = this.AccessServer("normalize", sendParam, 600000);

            // A nonzero header status throws an Exception with header element 3 as its message.
            if (response[0][0] != 0)
            {
                throw new Exception(response[0][3]);
            }

            // The body result[1] is an object, and only its normalized member is returned as text.
            return response[1].normalized.ToString();
        }

        /// <summary>
        /// Runs UnmapProcess, discards its bool result and turns any exception into two Info log
        /// lines instead of propagating it.
        /// </summary>
        public void SafeUnmapProcess()
        {
            try
            {
                this.UnmapProcess();
            }
            catch (Exception ex)
            {
                // Uses the logger from InternalLog.GetLogger rather than _logger and writes a
                // heading line, then ex.ToDetailString().
                IInternalLog logger = InternalLog.GetLogger();
                logger.Info("SafeUnmapProcess Error:");
                logger.Info(ex.ToDetailString());
            }
        }

        /// <summary>
        /// Returns true when this call ran SafeUnmap and it returned true. An exception from
        /// SafeUnmap propagates after the finally block resets the status.
        /// </summary>
        public bool UnmapProcess()
        {
            bool result = false;
            // Serializes this method with any other code that locks LockThreadLimitChange.
            lock (LockThreadLimitChange)
            {
                // The else branch runs only if _memoryCheckStatus is already cleaning when the
                // lock is entered, because this branch resets it to no before releasing the lock.
                if (_memoryCheckStatus != GrnUnmapStatus.cleaning)
                {
                    try
                    {
                        _memoryCheckStatus = GrnUnmapStatus.cleaning;
                        // When SafeUnmap returns false, result stays false and nothing is logged.
                        if (this.SafeUnmap())
                        {
                            result = true;
                            this._logger.Info("Database unmap executed");
                        }
                    }
                    finally
                    {
                        _memoryCheckStatus = GrnUnmapStatus.no;
                    }
                }
                else
                {
                    // Polls every 100 ms while still holding the lock, up to _unmapWaitCount
                    // times; e.g. 50 gives about 5 seconds. It returns true once the status reads
                    // no and false if the count runs out.
                    for (int i = 0; i < this._unmapWaitCount; i++)
                    {
                        if (_memoryCheckStatus == GrnUnmapStatus.no)
                        {
                            result = true;
                            break;
                        }

                        Thread.Sleep(100);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// ロック情報獲得
        /// </summary>
        /// <param name="targetName">獲得対象</param>
        /// <returns></returns>
        public bool AcquireLock(string targetName)
        {
            // The target name is sent as a single URL-encoded parameter, and ReturnBoolData turns
            // the response into the result using "AcquireLock" as its label.
            var request = this.ConvertSingleParam("target_name", targetName);
            var response = this.AccessServer("lock_acquire", request, 600000);

            return this.ReturnBoolData(response, "AcquireLock");
        }

        /// <summary>
        /// ロック情報解放
        /// ※ロック情報がない場合、"[lock][release] already unlocked: <${ロック対象名}>"エラーが発生する
        /// </summary>
        /// <param name="targetName">解放対象の名前</param>
        /// <returns></returns>
        public bool ReleaseLock(string targetName)
        {
            // Per the summary, releasing a target that holds no lock makes the server return an
            // "already unlocked" error, which ReturnBoolData then handles.
            var request = this.ConvertSingleParam("target_name", targetName);
            var response = this.AccessServer("lock_release", request, 600000);

            return this.ReturnBoolData(response, "ReleaseLock");
        }

        /// <summary>
        /// 送信パラメータ形式に変換する
        /// </summary>
        /// <param name="paramname"></param>
        /// <param name="paramvalue"></param>
        /// <returns></returns>
        private string ConvertSingleParam(string paramname, string paramvalue)
        {
            Encoding sendencoding = Encoding.UTF8;

            // Unlike ConvertParam, this does not trim the value; e.g. "a b" becomes
            // "target_name=a+b" because UrlEncode writes a space as '+'.
            return $"{paramname}={HttpUtility.UrlEncode(paramvalue, sendencoding)}";
        }

        /// <summary>
        /// 送信パラメータ形式に変換する
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private string ConvertParam(Dictionary<string, string> param)
        {
            // Keys are trimmed but not encoded, and values are trimmed then UTF-8 URL-encoded;
            // e.g. {"max":" 8 "} becomes "max=8".
            return param
                   .Select(pair => pair.Key.Trim() + "=" + HttpUtility.UrlEncode(pair.Value.Trim(), Encoding.UTF8))
                   .ConcatWith("&");
        }

        /// <summary>
        /// レスポンスが応答取消かどうか
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="responseBody"></param>
        /// <returns></returns>
        private bool isResponseCancel(HttpStatusCode statusCode, string responseBody)
        {
            // Only an HTTP 408 response is examined, and every other status code returns false.
            if (statusCode == HttpStatusCode.RequestTimeout)
            {
                try
                {
                    dynamic response = JsonConvert.DeserializeObject(responseBody);
                    // A header status of -77 in result[0][0] marks the request as cancelled; a 408
                    // body with any other status returns false.
                    if (response[0][0] == -77)
                    {
                        return true;
                    }
                }
                catch (JsonReaderException)
                {
                    // 応答取消以外の場合はJSON形式ではない返答がくることがある
                }
            }

            return false;
        }
    }
}
