/*
 * Creates and removes tables and columns, and reads a column's value type through object
 * inspection. Table creation and column removal pass the caller's parameters through unchanged.
 * Column creation adds a request id and a long timeout. Table removal holds LockThreadLimitChange
 * while it optionally limits the server to one worker thread, sends table_remove, and restores
 * _grnMaxThreadCount. Every change command reports its outcome through ReturnBoolData.
 */
using ALog.Infrastructure.DataProvider.Foundation.Groonga;
using System.Collections.Generic;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaコマンド関連
    /// </summary>
    public partial class GrnCommand
    {
        /// <summary>
        /// カラムの値の型を取得
        /// </summary>
        /// <param name="table">カラムが存在するテーブル名</param>
        /// <param name="column">型を取得したいカラム名</param>
        /// <returns></returns>
        public string GetColumnValueTypeName(string table, string column)
        {
            // The object name is "table.column", for example "Logs.level". The result is the name
            // under value, then type, in the inspection body.
            return ObjectInspect(table + "." + column)["value"]["type"]["name"].ToString();
        }

        /// <summary>
        /// Groongaテーブル追加
        /// </summary>
        /// <param name="param">POSTパラメータ</param>
        /// <returns></returns>
        public bool CreateTable(Dictionary<string, string> param)
        {
            //Groongaにクエリを投げる
            string convertedParams = ConvertParam(param);
            // Ten minutes are allowed for the reply.
            var res = AccessServer("table_create", convertedParams, 600000);
            return ReturnBoolData(res, "CreateTable");
        }

        /// <summary>
        /// Groongaテーブル削除
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        /// <param name="forceSingleThread">Groonga処理スレッド数を強制的に1に制限する (削除クエリが大量にあると件数が一致しない障害が発生する為)</param>
        /// <returns></returns>
        public bool RemoveTable(string tableName, bool forceSingleThread = true)
        {
            dynamic res;
            // The lock serialises the whole sequence of limiting the thread count, removing the
            // table and restoring the limit across callers that take this lock.
            lock (LockThreadLimitChange)
            {
                if (forceSingleThread)
                {
                    Thread_limit(1);
                }

                var param = new Dictionary<string, string>
                {
                    { "name", tableName },
                    /*テーブルを削除する際、他の削除クエリと同時発行できないエラーが発生してしまっている。
                     * このため、削除クエリがタイムアウトしてしまわないよう、タイムアウトを延ばす*/
                    { PARAMETER_NAME_OF_REQUEST_TIMEOUT, TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString() }
                };

                // If AccessServer throws, finally restores the thread limit and the exception
                // leaves the method, so res is never read unassigned.
                try
                {
                    //Groongaにクエリを投げる
                    res = AccessServer("table_remove", ConvertParam(param), TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
                }
                finally
                {
                    if (forceSingleThread)
                    {
                        Thread_limit(_grnMaxThreadCount);
                    }
                }
            }

            // The result is evaluated after the lock is released, so parsing the reply does not
            // hold other removers back.
            return ReturnBoolData(res, "RemoveTable");
        }

        /// <summary>
        /// Groongaテーブルにカラム追加
        /// </summary>
        /// <param name="param">POSTパラメータ</param>
        /// <returns></returns>
        public bool ColumnCreate(Dictionary<string, string> param)
        {
            //パラメータを作る
            param["request_id"] = GetRequestId();
            // Both values are written into the caller's dictionary, overwriting any existing
            // entries.
            param[PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            string convertedParams = ConvertParam(param);

            var res = AccessServer("column_create", convertedParams, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            return ReturnBoolData(res, "ColumnCreate");
        }

        /// <summary>
        /// Groongaテーブルのカラムを削除
        /// </summary>
        /// <param name="param">POSTパラメータ</param>
        /// <returns></returns>
        public bool ColumnRemove(Dictionary<string, string> param)
        {
            //クエリを作る
            string convertedParams = ConvertParam(param);
            // The ten-minute default timeout is given explicitly here.
            var res = AccessServer("column_remove", convertedParams, 600000);

            return ReturnBoolData(res, "ColumnRemove");
        }
    }
}
