/*
 * Changes Groonga's runtime log level and removes query-log flags. Each method sends the enum
 * member's name as the single parameter and throws with the server's message when the return code
 * is non-zero.
 */
using System;
using Apache.Arrow;
using Newtonsoft.Json;

namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// groonga提供コマンド
    /// </summary>
    public partial class GrnCommand
    {
        #region public

        /// <summary>
        /// ログレベルの変更
        /// </summary>
        /// <param name="level">ログレベル</param>
        public void ChangeLogLevel(GrnServiceLogLevel level)
        {
            // Enum.GetName yields the member's identifier, for example a member named Debug is
            // sent as "Debug". An undefined numeric value gives null.
            var param = ConvertSingleParam("level", Enum.GetName(level.GetType(), level));
            dynamic result = AccessServer("log_level", param, 600000);

            if (result[0][0] != 0)
            {
                // The fourth element of the response header carries the server's error message.
                throw new Exception(result[0][3]);
            }
        }

        /// <summary>
        /// クエリログフラグ削除
        /// </summary>
        /// <param name="flag">クエリログフラグ</param>
        public int RemoveQueryLogFlags(GroongaQueryLogFlags flag)
        {
            var param = ConvertSingleParam("flags", Enum.GetName(flag.GetType(), flag));
            dynamic result = AccessServer("query_log_flags_remove", param, 600000);

            if (result[0][0] != 0)
            {
                throw new Exception(result[0][3]);
            }
            // Any non-zero code threw above, so this always returns 0.
            return (int)result[0][0];
        }

        #endregion
    }
}
