/*
 * Wraps a prepared ALogMessage in a use-case exception. The message constructor passes the
 * message's ID and Args up to ALogUseCaseException and then keeps the message itself. The user
 * detail therefore comes from the message's own MessageDetail, while the solution text is still
 * inherited from the base lookup by ID.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common {
    /// <summary>
    /// ログ出力機能で流用する、ユースケース例外用のクラス
    /// </summary>
    [Serializable]
    public class ALogUseCaseExceptionEx : ALogUseCaseException {
        #region Field
        /// <summary>
        /// ログメッセージ
        /// </summary>
        private ALogMessage aLogMessage;

        /// <summary>
        /// シリアル化から復元したメッセージ詳細
        /// </summary>
        private string messageDetail;
        #endregion

        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">コンテキスト情報</param>
        public ALogUseCaseExceptionEx(SerializationInfo info, StreamingContext context) : base(info, context) {
            messageDetail = info.GetString("ALogUseCaseExceptionEx.MessageDetail");
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="msg">ログメッセージ</param>
        public
        ALogUseCaseExceptionEx(
            ALogMessage msg)
            : base(msg.ID, msg.Args) {

            // msg must not be null, because its ID and Args are read for the base call before this
            // line runs.
            aLogMessage = msg;
        }
        #endregion

        #region Property
        /// <summary>
        /// メッセージ詳細を返します。エンドユーザへの展開が許可されています。
        /// </summary>
        public override string MessageDetailForUser {
            get {
                return aLogMessage != null ? aLogMessage.MessageDetail : messageDetail;
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// シリアル化情報を設定します。
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">コンテキスト情報</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context) {
            base.GetObjectData(info, context);
            info.AddValue("ALogUseCaseExceptionEx.MessageDetail", MessageDetailForUser);
        }
        #endregion
    }
}
