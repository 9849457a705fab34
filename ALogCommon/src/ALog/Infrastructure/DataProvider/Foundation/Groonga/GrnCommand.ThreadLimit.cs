/*
 * Reads and changes the Groonga server's thread limit through the thread_limit command. Both
 * methods pass 600000 as the timeout argument to the access helpers. When the response header's
 * status result[0][0] is nonzero, they throw an Exception carrying header element 3.
 * GetMaxThreadCount sends no parameters and parses the response body as the current limit.
 */
using System.Collections.Generic;
using System;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        /// <summary>
        /// 現在のスレッド数の上限値を取得する。
        /// </summary>
        /// <returns>現在のスレッド数の上限値</returns>
        /// <exception cref="System.Exception">例外検知時</exception>
        public int GetMaxThreadCount()
        {
            //Groongaサーバにthread_limitコマンドを送信する。
            dynamic groongaResponse = this.AccessServerNonParameter("thread_limit", 600000);

            //エラーが返ってきた場合、受け取ったエラー情報をスロー
            if ((groongaResponse[0][0]) != 0)
            {
                // The thrown Exception carries only the header's message text, not the status
                // code.
                throw new System.Exception(groongaResponse[0][3]);
            }

            //エラー以外が返ってきた場合、スレッド数を取得して処理を返す。
            return Int32.Parse(groongaResponse[1].ToString());
        }

        /// <summary>
        /// 最大スレッド数とリクエストタイムアウトを指定して、スレッド数の上限値変更を実行する。
        /// </summary>
        /// <param name="maxThread">設定したいスレッド数の上限値</param>
        /// <param name="timeoutSec">リクエストタイムアウト</param>
        /// <exception cref="System.Exception">例外検知時</exception>
        public void Thread_limit_WithTimeout(int maxThread, string timeoutSec = "480")
        {
            // Dictionary.Add throws on a duplicate key, so PARAMETER_NAME_OF_REQUEST_TIMEOUT must
            // be a different name from "max".
            Dictionary<string, string> thread_limitDictionary = new Dictionary<string, string>();
            thread_limitDictionary.Add("max", maxThread.ToString());
            // timeoutSec is not checked as a number here and goes out as text after ConvertParam
            // trims it, e.g. the default "480".
            thread_limitDictionary.Add(PARAMETER_NAME_OF_REQUEST_TIMEOUT, timeoutSec);
            // ConvertParam trims each value, URL-encodes it and joins the key=value pairs with
            // "&", e.g. "max=8&...=480".
            string param = ConvertParam(thread_limitDictionary);

            //Groongaサーバにthread_limitと最大スレッド数のクエリを送信し、実行させる。
            dynamic groongaResponse = this.AccessServer("thread_limit", param, 600000);

            //エラーが返ってきた場合、受け取ったエラー情報をスロー
            if ((groongaResponse[0][0]) != 0)
            {
                // On success the response body is not read, so the new limit is not confirmed
                // here.
                throw new System.Exception(groongaResponse[0][3]);
            }
        }
    } // GrnCommand
} // ALog.Infrastructure.DataProvider.Foundation.Groonga
