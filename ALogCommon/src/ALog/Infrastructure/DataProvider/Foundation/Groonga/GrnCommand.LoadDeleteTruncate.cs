/*
 * Wraps the Groonga load, delete and truncate commands and their flush-after variants. Both load
 * paths first count the target table's rows through Count and refuse to load once the configured
 * limit is reached. They then stamp a request id, a long timeout and table locking into the
 * caller's parameter dictionary before posting the data. Every command treats a non-zero return
 * code, or the ReturnBoolData result, as the outcome. The WithFlush variants push pending changes
 * to disk so later commands see them. DeleteWithFlush flushes even when the delete throws;
 * TruncateWithFlush flushes only after a truncate that did not throw.
 */
using System.Collections.Generic;
using ALog.Domain.Common;
using Apache.Arrow;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// groongaコマンドアクセスクラス
    /// </summary>
    public partial class GrnCommand
    {
        /// <summary>
        /// groongaのサーバコマンドアクセスクラス（データロード用）
        /// </summary>
        /// <param name="param">パラメータ（エスケープ済みであること。）</param>
        /// <param name="recordBatchList">Arrowデータ</param>
        /// <param name="tableRowsLimit">テーブルの行数制限値</param>
        public int Load(Dictionary<string, string> param, IEnumerable<RecordBatch> recordBatchList,
            int tableRowsLimit = Define.Grn.TableRowsLimitDefault)
        {
            // A null batch list returns 0 without contacting the server. An empty list passes this
            // check and then fails on First() inside AccessServerPostData.
            if (recordBatchList == null)
            {
                return 0;
            }

            // The count runs on a separate dictionary holding only the table name. The caller's
            // filters therefore do not narrow the count, and the limit=0 that Count adds does not
            // leak into param.
            var wk_param = new Dictionary<string, string>
            {
                { "table", param["table"] }
            };
            // Only rows already in the table are compared. With a limit of 1000, a table at 999
            // rows still accepts a batch of 500, while a table at 1000 rows throws before anything
            // is sent.
            if (tableRowsLimit <= Count(wk_param))
            {
                var exception = new GrnTableRowsLimitOverException("table rows count limit over");
                // The table name is stored in Exception.Data so handlers can tell which table hit
                // the limit without parsing the message.
                exception.Data.Add("table", param["table"]);
                throw exception;
            }

            // タイムアウト時間を書き込み。
            param["request_id"] = GetRequestId();
            // These writes overwrite any values the caller set, and the changes stay visible in
            // the caller's dictionary after the call.
            param[PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            param["lock_table"] = "yes";
            // This tells the server the POST body is an Arrow IPC stream rather than JSON. The
            // JSON overload of Load leaves it out.
            param["input_type"] = "apache-arrow";
            var paramString = ConvertParam(param);

            // groongaサーバにパラメータ送る。
            var responseData = AccessServerPostData("load", paramString, recordBatchList, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            // 成功したかどうかはレスポンスのリターンコードが0かどうかで判定（0以外だったらエラー）。
            if (responseData[0][0] != 0)
            {
                // JSONの内容でDBエラーの場合、0を返すため、例外に変更
                throw new GrnCommandErrorException(string.Format("DBError={0}", responseData[0][3]));
            }

            // 件数返却。
            return int.Parse(responseData[1].ToString());
        }

        /// <summary>
        /// groongaのサーバコマンドアクセスクラス（データ削除用）
        /// </summary>
        /// <param name="param">パラメータ（エスケープ済みであること。）</param>
        /// <returns>レスポンスデータ</returns>
        public bool Delete(Dictionary<string, string> param)
        {
            // タイムアウト時間を書き込み。
            // request_idが設定されているときは変更はしない。（groongaの仕様で、fristelmateが送ってきたときはそのIDを使うため上書きしてはいけない。）
            if (param.ContainsKey("request_id") == false)
            {
                // The id is added only when missing, so the caller's dictionary keeps it for later
                // calls.
                param.Add("request_id", GetRequestId());
            }
            var paramString = ConvertParam(param);

            // groongaにアクセスしてレスポンスデータを返す。
            //NOTE 削除対象の行数が多いと、結構時間がかかることがあるので、タイムアウトはガッツリ長めにとっておく。
            var responseData = AccessServer("delete", paramString, 21600000); // ミリ秒単位
            // 成功したかどうかはdeleteコマンド特有の結果出力処理によって取得するため以下の通りとする。
            return ReturnBoolData(responseData, "Delete");
        }

        /// <summary>
        /// Deleteは遅延してコミットされるので、すぐに後続のコマンドで対象テーブルに対する集計処理などを行う場合には、
        /// 先に強制的にフラッシュするのが良い。ロックが拡散していると無限ループで動けなくなるので、ちゃんと条件を絞ること
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool DeleteWithFlush(Dictionary<string, string> param)
        {
            var result = false;
            // The table name is read before the delete is sent, so a dictionary without "table"
            // throws KeyNotFoundException and no request is made.
            var tableName = param["table"];
            try
            {
                // If Delete throws, the flush in finally still runs and the exception then
                // propagates. The false initial value is returned only when Delete itself returns
                // false.
                result = Delete(param);
            }
            finally
            {
                //NOTE デッドロックした場合でも、とにかくflushは試す
                SafeFlush(tableName, true);
            }
            return result;
        }

        /// <summary>
        /// groongaのサーバコマンドアクセスクラス（データトランケート用）
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        public bool Truncate(string tableName)
        {
            // パラメータ整える。
            var param = ConvertSingleParam("table", tableName);

            // groongaにアクセスしてレスポンスデータを返す。
            //NOTE 想定外の時間がかかる場合があるらしく、タイムアウトはガッツリ長めにとっておく・・
            var responseData = AccessServer("truncate", param, 600000); // ミリ秒単位

            // 600000 ms is ten minutes.
            return ReturnBoolData(responseData, "Truncate");
        }

        /// <summary>
        /// Deleteは遅延してコミットされるので、すぐに後続のコマンドで対象テーブルに対する集計処理などを行う場合には、
        /// 先に強制的にフラッシュするのが良い。ロックが拡散していると無限ループで動けなくなるので、ちゃんと条件を絞ること
        /// </summary>
        /// <param name="tableName">テーブル名</param>
        public void TruncateWithFlush(string tableName)
        {
            // The bool from Truncate is discarded. Flush is called directly rather than through
            // SafeFlush and is reached only if Truncate did not throw.
            Truncate(tableName);
            Flush(tableName, true);
        }
    }
}
