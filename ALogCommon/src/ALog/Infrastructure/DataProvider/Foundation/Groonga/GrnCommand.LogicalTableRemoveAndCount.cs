/*
 * Removes a logical table and counts matching records with a zero-row select. LogicalTableRemove
 * can drop the server to one worker thread for the duration of the request and restores
 * _grnMaxThreadCount afterwards, including when the request throws. The WithFlush variant follows
 * a successful remove with a global flush. Count rewrites the caller's limit to 0 so the server
 * returns only the hit count.
 */
using System;
using System.Collections.Generic;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        #region Logical_Table_Remove

        /// <summary>
        /// Unlike most commands here, the caller's dictionary is copied, so logical_table and the
        /// timeout never appear in param after the call.
        /// </summary>
        public bool LogicalTableRemove(string tableName, Dictionary<string, string> param, bool forceSingleThread = true)
        {
            if (forceSingleThread) // 强制单线程
            {
                // The limit is set before the try, so if this call throws, the restore in finally
                // is not run.
                Thread_limit(1);
            }
            try
            {
                var param2 = new Dictionary<string, string>(param)
                {
                    ["logical_table"] = tableName,
                    [PARAMETER_NAME_OF_REQUEST_TIMEOUT] = TIMEOUT_SECONDS_FOR_LONG_QUERY.ToString()
                };
                // The copy made with the dictionary constructor overwrites any logical_table or
                // timeout the caller had set.
                var result = AccessServer("logical_table_remove", ConvertParam(param2),
                    TIMEOUT_MILLISECONDS_FOR_LONG_QUERY);
                
                return (ReturnBoolData(result, "Logical_Table_Remove"));
            }
            finally
            {
                if (forceSingleThread) // 恢复多线程
                {
                    // The limit is restored to _grnMaxThreadCount, not to whatever value was in
                    // force before the call.
                    Thread_limit(_grnMaxThreadCount);
                }
            }
        }

        public bool LogicalTableRemoveWithFlush(string tableName, Dictionary<string, string> param, bool forceSingleThread = true)
        {
            var success = LogicalTableRemove(tableName, param, forceSingleThread);
            // 加快删除操作，删除掉的资源已经进入聚合查询缓存，只有组装之后删除掉的数据资源才能被释放
            Flush("", false);
            return success;
        }
        #endregion
        #region Count

        public long Count(Dictionary<string, string> param)
        {
            // For example, {"table":"Logs","limit":"10"} becomes limit "0". The server then
            // returns the number of hits but no rows, and the caller sees the changed limit
            // afterwards.
            if (!param.ContainsKey("limit"))
            {
                param.Add("limit", "0");
            }
            else if(param["limit"] != "0")
            {
                param["limit"] = "0";
            }
            var sParam = ConvertParam(param);
            // A fresh request id is appended, and ten minutes are allowed for the reply.
            var result = AccessServer("select", sParam, GetRequestId(), 600000);
            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }
            // The body's first result set begins with a one-element array holding the total number
            // of hits, independent of the limit.
            return long.Parse(result[1][0][0].ToString()); //顶层result[1][0][0]为命中数
        }
        #endregion
    }
}
