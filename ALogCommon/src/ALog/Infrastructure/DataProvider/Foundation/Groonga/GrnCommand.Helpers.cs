/*
 * Holds the shared steps of GrnCommand. Command responses are checked by status code before their
 * boolean result is read, reader rows are drained into entity lists, and web requests are created
 * with a specific error for over-long URLs. SafeUnmap makes the server release memory-mapped files
 * by limiting threads, unmapping and emptying the cache in that order. It then restores the cache
 * and thread limits, logging each failure and returning false.
 */
using ALog.Domain.Common;
using Apache.Arrow;
using Dapper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Net;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    public partial class GrnCommand
    {
        #region 变量
        private static volatile GrnUnmapStatus _memoryCheckStatus = GrnUnmapStatus.no;
        /// <summary>
        /// 接管 Thread_limit 方法的 lock 对象
        /// </summary>
        private static readonly object LockThreadLimitChange = new object();
        #endregion
        /// <summary>
        /// 返回真值，则已执行
        /// </summary>
        /// <param name="rtnData"></param>
        /// <param name="methodName"></param>
        /// <returns></returns>
        private bool ReturnBoolData(dynamic rtnData, string methodName)
        {
            // The status code in the first header field must be zero; otherwise the server
            // message, followed by the calling method's name, becomes the exception text.
            if (rtnData[0][0] != 0)
            {
                throw new Exception($"{rtnData[0][3]}: {methodName}");
            }
            // Result text such as "true" or "false" is converted; any other text makes
            // Convert.ToBoolean throw FormatException.
            return Convert.ToBoolean(rtnData[1].ToString());
        }
        /// <summary>
        /// 返回DataReader的规定实体
        /// </summary>
        private List<TEntity> EditEntity<TEntity>(GrnDataReaderController reader) where TEntity : class, new()
        {
            var result = new List<TEntity>();
            // Reads every remaining row of the normal result set and maps each to a new TEntity;
            // the drill-down variant below does the same for the drill-down result set.
            while (reader.NormalDataReader.Read())
            {
                result.Add(reader.NormalDataReader.GetEntity<TEntity>());
            }
             
            return result;
        }
        private List<TEntity> EditDrillDownEntity<TEntity>(GrnDataReaderController reader) where TEntity : class, new()
        {
            var result = new List<TEntity>();
            while (reader.DrillDownDataReader.Read())
            {
                result.Add(reader.DrillDownDataReader.GetEntity<TEntity>());
            }

            return result;
        }
        /// <summary>
        /// 创建WebRequest
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private static HttpWebRequest CreateWebRequest(string url)
        {
            try
            {
                return (HttpWebRequest)WebRequest.Create(url);
            }
            catch (FormatException)
            {
                //为防止url过长导致的异常信息
                if (url.Length > 65519)
                {
                    throw new ALogUseCaseException(MessageID.DAT_E_8012, System.Array.Empty<object>());

                }
                throw;
            }
        }
        /// <summary>
        /// 解除内存映射操作（强制）
        /// 流程：
        /// 1：thread_limit 1
        /// 2：database_unmap
        /// 3：cache_limit 0
        /// 最后恢复 cache_limit 和 thread_limit
        /// </summary>
        private bool SafeUnmap()
        {
            bool r;
            IInternalLog logger = InternalLog.GetLogger();
            int? cacheLimit = null;
            void logErr(IInternalLog log, Exception ex)
            {
                log.Info("SafeUnmap Error:");
                log.Info(ex.ToDetailString());
            }
            try
            {
                #region 正常处理
                // If any of these three steps throws, the later ones are skipped, the error is
                // logged and false is returned; the finally block still runs.
                Thread_limit_WithTimeout(1, "480");

                DatabaseUnmap();

                cacheLimit = SetCacheLimit(0); // 获取旧值，解除映射完后重新设定一下

                r = true;
                #endregion
            }
            catch (Exception ex)
            {
                logErr(logger, ex);
                r = false;
            }
            finally
            {
                #region 最终处理
                try
                {
                    // The cache limit is restored only when SetCacheLimit(0) succeeded and
                    // returned the earlier value; if an earlier step failed, the cache limit was
                    // never changed.
                    if (cacheLimit.HasValue)
                    {
                        SetCacheLimit(cacheLimit.Value);
                    }
                }
                catch (Exception ex)
                {
                    logErr(logger, ex);
                    r = false;
                }
                try
                {
                    // The thread limit is reset to _grnMaxThreadCount in every case, even when
                    // Thread_limit_WithTimeout itself failed.
                    Thread_limit(GrnCommand._grnMaxThreadCount);
                }
                catch (Exception ex)
                {
                    logErr(logger, ex);
                    r = false;
                }

                #endregion
            }
            return r;
        }
    }
}
