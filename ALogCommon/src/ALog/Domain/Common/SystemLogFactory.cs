/*
 * Holds the user, server, server type and source ID fixed for one logical context, and stamps them
 * onto each SystemLogEntity it creates. It is stored in CallContext by InternalLog and used on its
 * system-log worker threads.
 */
using System;

namespace ALog.Domain.Common
{
    /// <summary>
    /// SystemLogEntityインスタンスを作成するクラス。
    /// </summary>
    [Serializable]
    public class SystemLogFactory
    {
        public SystemLogFactory(string user, string server, string serverType, long srcInstanceID)
        {
            this.user = user;
            this.server = server;
            this.serverType = serverType;
            this.srcInstanceID = srcInstanceID;
        }

        /// <summary>
        /// SystemLogEntityインスタンスを作成します。
        /// </summary>
        public SystemLogEntity Create(DateTime timeStamp, MessageID id, string detail, params object[] args)
        {
            // Level and Content both come from the message ID, with args formatted by ToMessage. A
            // null detail is stored as an empty string.
            return new SystemLogEntity()
            {
                ExecDateTime = timeStamp,
                Level = id.ToMsgLevel(),
                Content = id.ToMessage(args),
                Detail = detail ?? "",
                MessageID = id,
                ServerName = server,
                ServerType = serverType,
                SourceID = srcInstanceID,
                UserId = user,
            };
        }

        #region private
        private string user;
        private string server;
        private string serverType;
        private long srcInstanceID;
        #endregion
    }
}
