/*
 * Sends Groonga shutdown and io_flush commands to the server through ConvertParam and
 * AccessServer, then treats a nonzero value at result[0][0] as a failed command. Shutdown reports
 * failure by returning false and swallows every exception. Flush and FlushOnlyOpened throw, using
 * result[0][3] as the message. SafeFlush and SafeFlushOnlyOpened wrap them and log any exception
 * at Info level instead of passing it on.
 */
using System;
using System.Collections.Generic;
using ALog.Domain.Common;
using Newtonsoft.Json;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// Groonga接続の直接的コマンドクラス
    /// </summary>
    public partial class GrnCommand
    {
        #region public メソッド
        /// <summary>
        /// 指定したDBをシャットダウンする処理
        /// </summary>
        /// <param name="timeoutMilliSec">タイムアウト(ミリ秒)</param>
        /// <returns>成功した場合はtrue</returns>
        public bool Shutdown(int timeoutMilliSec)
        {
            try
            {
                var paramDict = new Dictionary<string, string>();
                // Asks the server to shut down in immediate mode.
                paramDict.Add("mode", "immediate");

                string param = this.ConvertParam(paramDict);

                // A nonzero status, or any exception from the call or from the dynamic comparison,
                // ends up as false, so callers cannot tell the causes apart.
                var result = AccessServer("shutdown", param, timeoutMilliSec);
                if ((dynamic)(result[0][0]) != 0)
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

        /// <summary>
        /// DBをフラッシュする
        ///  OpenしているDBをFlushします。
        /// </summary>
        public void SafeFlushOnlyOpened()
        {
            try
            {
                this.FlushOnlyOpened();
            }
            catch (Exception e)
            {
                // Flush failures are only logged, so the caller continues as if the flush had run.
                _logger.Info($"SafeFlushOnlyOpened Error. [{e.ToDetailString()}]");
            }
        }

        /// <summary>
        /// DBをフラッシュする
        /// </summary>
        /// <param name="targetName">ターゲット名</param>
        /// <param name="recursive">再帰的処理を行うかどうか</param>
        public void SafeFlush(string targetName, bool recursive = true)
        {
            try
            {
                this.Flush(targetName, recursive);
            }
            catch (Exception e)
            {
                _logger.Info($"SafeFlush Error. [{e.ToDetailString()}]");
            }
        }
        /// <summary>
        /// DBをフラッシュする
        /// </summary>
        /// <param name="targetName">ターゲット名</param>
        /// <param name="recursive">再帰的処理を行うかどうか</param>
        public bool Flush(string targetName = "", bool recursive = true)
        {
            var paramDict = new Dictionary<string, string>();
            // An empty target omits target_name; for example, Flush("Logs", false) sends
            // target_name=Logs with recursive=no.
            if (targetName != "")
            {
                paramDict.Add("target_name", targetName);
            }

            // Maps true to "dependent" and false to "no".
            paramDict.Add("recursive", recursive ? "dependent" : "no");
            dynamic result;

            if (paramDict.Count > 0)
            {
                string param = this.ConvertParam(paramDict);
                // Allows up to 600000 ms, which is ten minutes, because a flush may take long.
                result = AccessServer("io_flush", param, 600000);
            }
            else
            {
                result = AccessServerNonParameter("io_flush", 600000);
            }

            // A nonzero status becomes an exception whose message is the fourth header element.
            if ((dynamic)(result[0][0]) != 0)
            {
                throw new Exception((dynamic)(result[0][3]));
            }

            return true;
        }

        /// <summary>
        /// Openしているテーブルをすべてフラッシュする
        /// </summary>
        public void FlushOnlyOpened()
        {
            var paramDict = new Dictionary<string, string>();
            // Limits the flush to objects the server currently has open.
            paramDict.Add("only_opened", "yes");

            dynamic result;

            if (paramDict.Count > 0)
            {
                string param = ConvertParam(paramDict);
                result = AccessServer("io_flush", param, 600000);
            }
            else
            {
                result = AccessServerNonParameter("io_flush", 600000);
            }

            if ((dynamic)(result[0][0]) != 0)
            {
                // Uses the same error handling as Flush, but returns nothing, so success is
                // signalled only by the absence of an exception.
                throw new Exception((dynamic)(result[0][3]));
            }
        }
        #endregion
    }
}
