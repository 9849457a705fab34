/*
 * Runs the logical_count command and returns the hit count as a long. The two overloads differ
 * only in where the request id comes from: a fresh one from GetRequestId, or one supplied by the
 * caller. Each overwrites the request timeout in the caller's dictionary. A non-zero return code
 * throws with the server's message; otherwise the response body is parsed as the count.
 */
using Apache.Arrow;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga {
    /// <summary>
    /// Grnコマンドを操作するクラス。
    /// 自身のフォルダ下に、Grnのコマンドが格納されていることが前提条件となる。
    /// </summary>
    public partial class GrnCommand {
        /// <summary>現在の条件での登録件数取得（論理件数）</summary>
        public long Logical_Count(Dictionary<string, string> param) {
            // The timeout value is written into the caller's dictionary, and the change remains
            // after the call.
            param[PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();

            String cmdParameters = ConvertParam(param);

            // The request id is appended to the already-encoded parameter string by the
            // AccessServer overload, not put into param.
            dynamic result = AccessServer("logical_count", cmdParameters, GetRequestId(), TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            if (result[0][0] != 0)
                throw new Exception(result[0][3]);

            // The body at index 1 is the count itself, for example a body of 42 returns 42L.
            return Int64.Parse(result[1].ToString());
        }

        /// <summary>現在の条件での登録件数取得（論理件数）</summary>
        public long Logical_Count(Dictionary<string, string> param, string requestId) {
            param[PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString();

            String cmdParameters = ConvertParam(param);

            // Passing the caller's id lets the same id be used for this query elsewhere, such as
            // cancelling it.
            dynamic result = AccessServer("logical_count", cmdParameters, requestId, TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);

            if (result[0][0] != 0)
                throw new Exception(result[0][3]);

            return Int64.Parse(result[1].ToString());
        }
    }
}
