/*
 * Log record for the system log, serializable both as a binary type and as a data contract.
 * MessageID is not part of the contract. Its string form and its solution text are computed
 * properties, and ToNotificationText builds a multi-line, optionally truncated summary from the
 * labeled fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;

using ALog;
using ALog.Domain.Common.Resources;

namespace ALog.Domain.Common
{
    /// <summary>
    /// Only members marked DataMember go into the data contract, so SourceID and the enum MessageID
    /// are left out of it.
    /// </summary>
    [Serializable]
    [DataContract]
    public class SystemLogEntity
    {
        /// <summary>キー</summary>
        [DataMember]
        public long InstanceID { get; set; }
        
        /// <summary>ログ種別</summary>
        [DataMember]
        public MsgLevel Level { get; set; }

        /// <summary>発生日時</summary>
        [DataMember]
        public DateTime ExecDateTime { get; set; }

        /// <summary>ユーザ</summary>
        [DataMember]
        public string UserId { get; set; }

        /// <summary>サーバ名</summary>
        [DataMember]
        public string ServerName { get; set; }

        /// <summary>サーバ種別</summary>
        [DataMember]
        public string ServerType { get; set; }

        /// <summary>メッセージID</summary>
        [IgnoreDataMember]
        public MessageID MessageID { get; set; }

        /// <summary>メッセージID</summary>
        /// <remarks>
        /// DataContractSerizerが解釈できないEnumのため文字列として扱っている。
        /// </remarks>
        [DataMember(Name = "MessageID")]
        public string MessageIDToDisplay { get { return this.MessageID.ToString(); } private set { } }


        /// <summary>
        /// ログ内容
        /// </summary>
        [DataMember]
        public string Content { get; set; }

        /// <summary>
        /// ログ詳細(Stack Trace等)
        /// </summary>
        [DataMember]
        public string Detail { get; set; }

        /// <summary>
        /// Not part of the data contract. ClearLogSource resets it to 0.
        /// </summary>
        [IgnoreDataMember]
        public long SourceID { get; set; }

        /// <summary>
        /// ソリューション
        /// </summary>
        [DataMember]
        public string Solution { get { return MessageID.ToSolution(); } private set { } }

        /// <summary>
        /// ログソースを無効化するメソッド
        /// </summary>
        public void ClearLogSource() { SourceID = 0; }

        /// <summary>
        /// Builds "label:value" lines in a fixed order: level, time, an optional server name and
        /// type, message ID, content, then detail when it is non-empty.
        /// </summary>
        public string ToNotificationText(bool excludeServerInformation, int maxTextLength = 0)
        {
            // A limit of zero or less means no limit.
            if (!(maxTextLength > 0)) maxTextLength = int.MaxValue;

            StringBuilder sb = new StringBuilder();

            sb.Append(AppTextID.侵害時細目_ログレベル_枠.ToRawMessage());
            sb.Append(":");
            sb.Append(Level.ToLogLevel());
            sb.AppendLine();

            sb.Append(AppTextID.侵害時細目_発生日時_枠.ToRawMessage());
            sb.Append(":");
            sb.Append(ExecDateTime.ToString());

            // When true, the server name and server type lines are left out entirely.
            if (!excludeServerInformation)
            {
                sb.AppendLine();

                sb.Append(AppTextID.侵害時細目_サーバ名_枠.ToRawMessage());
                sb.Append(":");
                sb.Append(ServerName);
                sb.AppendLine();

                sb.Append(AppTextID.侵害時細目_サーバ種別_枠.ToRawMessage());
                sb.Append(":");
                sb.Append(ServerType);
            }

            sb.AppendLine();

            sb.Append(AppTextID.侵害時細目_メッセージID_枠.ToRawMessage());
            sb.Append(":");
            sb.Append(MessageIDToDisplay);
            sb.AppendLine();

            sb.Append(AppTextID.侵害時細目_メッセージ_枠.ToRawMessage());
            sb.Append(":");
            // Text longer than the limit is cut and marked. For example, a limit of 3 turns
            // content "abcdef" into "abc...".
            if (maxTextLength < Content.Length)
            {
                sb.Append(Content.Substring(0, maxTextLength));
                sb.Append("...");
            }
            else
            {
                sb.Append(Content);
            }

            // The detail label is written only when Detail has text.
            if (!string.IsNullOrEmpty(Detail))
            {
                sb.AppendLine();

                sb.Append(AppTextID.侵害時細目_詳細_枠.ToRawMessage());
                sb.Append(":");
                if (maxTextLength < Detail.Length)
                {
                    sb.Append(Detail.Substring(0, maxTextLength));
                    sb.Append("...");
                }
                else
                {
                    sb.Append(Detail);
                }
            }

            return sb.ToString();
        }

        public override string ToString()
        {
            return string.Format("InstanceID={0} ; DateTime={1} ; MessageID={2} ; Content={3}", InstanceID, ExecDateTime, MessageID, Content);
        }
    }
}
