/*
 * Runs Groonga query commands (select, logical_select, logical_range_filter and an Arrow-streaming
 * logical_range_filter) against the server named by Connection. Each reader method writes a
 * 43200-second request_timeout into the caller's parameter dictionary and flattens it with
 * ConvertParam. It then sends it through AccessServer, or the Arrow streaming path, with a
 * matching client-side wait of 43,200,000 ms. The response is wrapped in a GrnDataReaderController
 * together with the command name and the same dictionary. The load-options variant returns nothing
 * and instead checks the response status, throwing when the server reports an error.
 */
using ALog.Domain.Common;
using System;
using System.Collections.Generic;
using System.Text;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groongaにアクセスするコマンド提供のインターフェイスです。
    /// Connectionプロパティを設定してから使用します。
    /// </summary>
    public partial class GrnCommand
    {
        private const short ERROR_MSG_CHOP_SIZE = 128;

        private const string JSON_CONTENT_TYPE = "application/json";
        private const string FORM_URLENCODED_CONTENT_TYPE = "application/x-www-form-urlencoded";
        private const string ARROW_STREAMING_CONTENT_TYPE = "application/x-apache-arrow-streaming";

        private readonly ALog.Domain.Common.IInternalLog _logger = null;

        /// <summary>
        /// Groongaの接続先
        /// </summary>
        public string Connection { get; set; }

        private readonly int _unmapWaitCount = 10; // 待ちリトライ回数
        private readonly Encoding _defaultEncoding = Encoding.UTF8; // 文字エンコーディング

        /// <summary>
        /// Shared by every instance in the process; zero means the count has not been filled yet.
        /// </summary>
        private static volatile int _grnMaxThreadCount = 0;

        public GrnCommand(string connection, bool skipInitializingGrnMaxThreadCount = false)
        {
            this.Connection = connection;
            _logger = ALog.Domain.Common.InternalLog.GetLogger();
            // Only a construction that finds the shared count still zero, and that is not told to
            // skip, computes it; later instances reuse the stored value.
            if (_grnMaxThreadCount == 0 && !skipInitializingGrnMaxThreadCount)
            {
                _grnMaxThreadCount = GetMaxThreadCount();
            }
        }

        public static string GetRequestId()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each call yields a new id
            // suitable for a URL parameter.
            return Guid.NewGuid().ToString("N");
        }

        #region 'select' Groonga driver

        /// <summary>
        /// 長時間クエリ用パラメータ（request_timeout）
        /// 43200 seconds (= 60 * 60 * 12)
        /// 秒単位
        /// (※ミリ秒単位はパラメータ対象外)
        /// </summary>
        private const string PARAMETER_NAME_OF_REQUEST_TIMEOUT = "request_timeout";
        /// <summary>
        /// The millisecond value is the client-side wait handed to AccessServer, and the seconds
        /// value is the server-side request_timeout; both describe 43200 seconds, so a change to
        /// one should be made to the other.
        /// </summary>
        private const int TIMEOUT_MILLISECONDS_FOR_LONG_QUERY = 43200 * 1000;
        private const int TIMEOUT_SECONDS_FOR_LONG_QUERY = 43200;

        /// <summary>
        /// クエリを実行し結果のデータリーダを返す
        /// </summary>
        /// <param name="param">パラメタ辞書</param>
        /// <returns>select結果ストリームオブジェクト Utf8へエンコードされたストリーム、ストリーム使用後は要Closeメソッド実行</returns>
        public GrnDataReaderController ExecuteGroongaDataReader(Dictionary<string, string> param)
        {
            // Writes into the caller's own dictionary, overwriting any request_timeout it already
            // held; the same dictionary is later handed to the controller, so the controller sees
            // this entry too.
            param[GrnCommand.PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            var p = ConvertParam(param);
            var command = "select";
            // A fresh id is generated per call here; the overload below takes the id from the
            // caller instead.
            var rstream = AccessServer(command, p, GetRequestId(), TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
            return new GrnDataReaderController(command, param, rstream);
        }

        /// <summary>
        /// クエリを実行し結果のデータリーダを返す
        /// </summary>
        /// <param name="param">パラメタ辞書</param>
        /// <param name="requestId">リクエストID</param>
        /// <returns>select結果ストリームオブジェクト Utf8へエンコードされたストリーム、ストリーム使用後は要Closeメソッド実行</returns>
        public GrnDataReaderController ExecuteGroongaDataReader(Dictionary<string, string> param, string requestId)
        {
            // Identical to the overload above except that the request id comes from the caller,
            // letting it refer to this request later by a known id.
            param[GrnCommand.PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            var p = ConvertParam(param);
            var command = "select";
            var rstream = AccessServer(command, p, requestId, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
            return new GrnDataReaderController(command, param, rstream);
        }

        /// <summary>
        /// クエリを実行し結果のデータリーダを返す
        /// </summary>
        /// <param name="param">パラメタ辞書</param>
        /// <returns>select結果ストリームオブジェクト Utf8へエンコードされたストリーム、ストリーム使用後は要Closeメソッド実行</returns>
        public GrnDataReaderController ExecuteLogicalSelectGroongaDataReader(Dictionary<string, string> param)
        {
            param[GrnCommand.PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            var p = ConvertParam(param);
            // Same flow as select; only the command name sent to the server and stored in the
            // controller differs.
            var command = "logical_select";
            var rstream = AccessServer(command, p, GetRequestId(), TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
            return new GrnDataReaderController(command, param, rstream);
        }

        /// <summary>
        /// クエリを実行し結果のデータリーダを返す
        /// </summary>
        /// <param name="param">パラメタ辞書</param>
        /// <param name="requestId">リクエストID</param>
        /// <returns>select結果ストリームオブジェクト Utf8へエンコードされたストリーム、ストリーム使用後は要Closeメソッド実行</returns>
        public GrnDataReaderController ExecuteLogicalSelectGroongaDataReader(Dictionary<string, string> param, string requestId)
        {
            param[GrnCommand.PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            var p = ConvertParam(param);
            var command = "logical_select";
            var rstream = AccessServer(command, p, requestId, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
            return new GrnDataReaderController(command, param, rstream);
        }

        /// <summary>
        /// クエリを実行し結果のデータリーダを返す
        /// </summary>
        /// <param name="param">パラメタ辞書</param>
        /// <param name="requestId">リクエストID</param>
        /// <returns>select結果ストリームオブジェクト Utf8へエンコードされたストリーム、ストリーム使用後は要Closeメソッド実行</returns>
        public GrnDataReaderController ExecuteLogicalRangeFilterGroongaDataReader(Dictionary<string, string> param, string requestId)
        {
            param[GrnCommand.PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            var p = ConvertParam(param);
            // Has no overload without a request id, so callers always supply one.
            var command = "logical_range_filter";
            var rstream = AccessServer(command, p, requestId, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
            return new GrnDataReaderController(command, param, rstream);
        }

        /// <summary>
        /// logical_range_filter コマンドを実行し、結果を Apache Arrow 形式のレコードバッチを返却する。
        /// </summary>
        /// <param name="param">コマンド・パラメータ</param>
        /// <param name="requestId">リクエスト ID</param>
        /// <param name="endAction">処理完了後のアクション</param>
        /// <returns>logical_range_filter コマンドの実行結果</returns>
        public GrnDataReaderController ExecuteLogicalRangeFilterApacheArrowGroongaDataReader(Dictionary<string, string> param, string requestId, Action endAction)
        {
            param[GrnCommand.PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();
            // The Arrow path takes no separate id argument, so the request id and command_version
            // "3" are carried as ordinary parameters in the dictionary.
            param["request_id"] = requestId;
            param["command_version"] = "3";
            var parameter = ConvertParam(param);

            var command = "logical_range_filter.arrow";

            // The endAction is passed on to the streaming call, which is given no request id of
            // its own; the returned stream is wrapped like the other readers.
            var rstream = AccessServerWithArrowStreamResponse(command, parameter, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY, endAction);

            return new GrnDataReaderController(command, param, rstream);
        }

        /// <summary>
        /// logical_select コマンドを ロードオプション付きで実行
        /// </summary>
        /// <param name="param">パラメタ辞書</param>
        /// <param name="requestId">リクエストID</param>
        /// <param name="loadTable">ロード対象テーブル</param>
        /// <param name="loadColumns">ロード対象カラム</param>
        /// <param name="loadValues">カラムに設定する値</param>
        public void ExecuteLogicalSelectWithLoadOptions(Dictionary<string, string> param, string requestId, string loadTable = "", List<string> loadColumns = null, List<string> loadValues = null)
        {
            {
                // An empty or null table name leaves load_table unset; unlike the reader methods,
                // this method does not add request_timeout, yet it still uses the long client-side
                // wait.
                if (!string.IsNullOrEmpty(loadTable))
                {
                    param["load_table"] = loadTable;
                }

                if (loadColumns != null)
                {
                    // Columns and values are each joined with commas, so a column list of a,b and
                    // a value list of 1,2 become "a,b" and "1,2"; the two lists are not checked
                    // against each other.
                    param["load_columns"] = loadColumns.ConcatWith(",");
                }

                if (loadValues != null)
                {
                    param["load_values"] = loadValues.ConcatWith(",");
                }
            }

            var p = ConvertParam(param);
            var command = "logical_select";
            var rstream = AccessServer(command, p, requestId, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            // The first element of the first row is treated as a status code, where zero means
            // success; any other value aborts with the message taken from the fourth element of
            // that row.
            if (rstream[0][0] != 0)
            {
                // The response is discarded on success, so the caller learns only whether the
                // command failed.
                throw new Exception(rstream[0][3]);
            }
        }

        #endregion

    }
}
