/*
 * Immutable description that a main process supplies about itself: how it is identified and which
 * server it reports for in the system log, which message reports its result, whether that message
 * goes to the system log, and the label for the result detail.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.TaskFoundation
{
    public class MainProcessInfo
    {
        // system log に記録されたときのメインプロセス識別子名
        public string Identifier { get; }

        // ログインユーザーが記録されるサーバー名
        public string ServerName { get; }

        // ログインユーザーが記録されるサーバータイプ名
        public string ServerType { get; }

        // system log に記録されるメインプロセス結果メッセージ
        public MessageID ResultInfoID { get; }

        // メインプロセス結果メッセージを system log に記録するかどうか
        public bool WriteResultSystemLog { get; }

        // メインプロセス詳細情報のラベル
        public AppText DetailLabel { get; }

        /// <summary>
        /// All values are set once here and the type has no setters.
        /// </summary>
        public MainProcessInfo(string identifier, string serverName, string serverType,
            bool writeResultSystemLog, MessageID resultId, AppText detailLabel)
        {
            Identifier = identifier;
            ServerName = serverName;
            ServerType = serverType;
            WriteResultSystemLog = writeResultSystemLog;
            ResultInfoID = resultId;
            DetailLabel = detailLabel;
        }
    }
}
