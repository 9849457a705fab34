/*
 * Represents an application error whose text comes from a message ID and arguments rather than a
 * string. The base message is passed empty, and the Message override reads the ALogMessage held in
 * Content. Content is written to and read from the serialization info under one key, so a
 * deserialized instance keeps its ID, arguments and solution text.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common
{
    /// <summary>
    /// ALogシステムで発生したエラーを表します。
    /// </summary>
    [Serializable]
    public class ALogException : Exception
    {
        const string PropMsgEntity = "MsgEntity";

        public ALogException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Content must be restored here because ID, Message and SolutionForUser all read it.
            Content = (ALogMessage)info.GetValue(PropMsgEntity, typeof(ALogMessage));
        }

        /// <summary>
        /// ALogException クラスの新しいインスタンスを初期化します。
        /// </summary>
        public ALogException(MessageID id, params object[] args)
            : base("")
        {

            Content = new ALogMessage(id, args);
        }

        /// <summary>
        /// 内部例外を指定できるALogException 追加エラー種別のため
        /// </summary>
        /// <param name="id"></param>
        /// <param name="ex"></param>
        /// <param name="args"></param>
        public ALogException(MessageID id, Exception ex, params object[] args)
            : base("", ex)
        {

            Content = new ALogMessage(id, args);
        }

        public ALogMessage Content { get; private set; }

        /// <summary>
        /// エラーIDを取得する。
        /// </summary>
        public MessageID ID { get { return this.Content.ID; } }

        /// <summary>
        /// Computed on every read from Content, so it reflects the ID and arguments instead of the
        /// empty string passed to the base constructor.
        /// </summary>
        public override string Message { get { return this.Content.Message; } }

        /// <summary>
        /// 担当者向けエラー詳細
        /// </summary>
        public virtual string MessageDetailForUser { get { return this.ToString(); } }

        /// <summary>
        /// 利用者向けの対処法
        /// </summary>
        public virtual string SolutionForUser { get { return this.Content.Solution; } }

        /// <summary>
        /// Saves Content after the base data under the same key the serialization constructor reads
        /// back; ALogMessage is marked Serializable for this.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(PropMsgEntity, Content);
        }
    }
}
