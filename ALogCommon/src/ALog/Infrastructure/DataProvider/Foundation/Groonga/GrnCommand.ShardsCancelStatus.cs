/*
 * Sends shard-listing, request-cancel and status commands through AccessServer or
 * AccessServerNonParameter with a 600000 timeout argument, treating a nonzero result[0][0] as
 * failure. Listing and cancel throw in that case, while Status returns false.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        #region Logical

        /// <summary>
        /// 論理テーブルのシャードの一覧を取得します。
        /// </summary>
        public List<string> Logical_Shard_List(string logicalTable)
        {
            var parameter = ConvertSingleParam("logical_table", logicalTable);
            var result = AccessServer("logical_shard_list", parameter, 600000);
            // result[0] is the response header, and its fourth element holds the message thrown
            // below.
            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }

            var retList = new List<string>();
            // result[1] has one entry per shard, and only each entry's name is kept, in server
            // order.
            foreach (var temp in result[1])
            {
                retList.Add(temp.name.ToString());
            }
            return retList;
        }

        #endregion

        #region Request

        /// <summary>
        /// 指定したIDを持つ要求を中断します。
        /// </summary>
        public void RequestCancel(string requestId)
        {
            var paramDickt = new Dictionary<string, string>() { { "id", requestId } };
            var parmater = ConvertParam(paramDickt);
            var result = AccessServer("request_cancel", parmater, 600000);
            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }
        }
        #endregion

        #region Status

        /// <summary>
        /// サーバーの現在の状態を取得します。
        /// </summary>
        public bool Status()
        {
            // Any exception, including a failed connection, becomes false instead of propagating,
            // so callers can poll without handling errors.
            try
            {
                var result = AccessServerNonParameter("status", 600000);
                if (result[0][0] != 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }
        #endregion
    }
}
