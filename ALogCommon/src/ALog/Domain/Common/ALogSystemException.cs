/*
 * Defines the system-fault exception of the logging layer. Every constructor hands its arguments
 * straight to ALogException, so the message ID, arguments and inner exception are kept by the base
 * class. This class only decides what the two user-facing properties return: the detail text comes
 * from ToRecursiveExtraInfo on the exception itself, and the solution text is looked up from the
 * message ID held in Content.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common {
    /// <summary>
    /// ログ出力機能で流用する、システム例外用のクラス
    /// </summary>
    [Serializable]
    public class ALogSystemException : ALogException {
        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">コンテキスト情報</param>
        public ALogSystemException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        ///  コンストラクタです。
        /// </summary>
        /// <param name="id">メッセージ ID</param>
        /// <param name="args">引数</param>
        public
        ALogSystemException(
            MessageID id,
            params object[] args)
            : base(id, args) { }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="id">メッセージ ID</param>
        /// <param name="ex">例外</param>
        /// <param name="args">引数</param>
        public
        ALogSystemException(
            MessageID id,
            Exception ex,
            params object[] args)
            : base(id, ex, args) { }
        #endregion

        #region Property
        /// <summary>
        /// メッセージ詳細を返します。エンドユーザへの展開が許可されています。
        /// </summary>
        public override string MessageDetailForUser {
            get {
                // The detail is built from this exception object, not from the message ID.
                return this.ToRecursiveExtraInfo();
            }
        }
        /// <summary>
        /// 対処方法を返します。（一般ユーザ向け）
        /// </summary>
        public override string SolutionForUser {
            get {
                // Uses ToSolution, where the use-case exception uses ToPrivateSolution for the
                // same ID.
                return Content.ID.ToSolution();
            }
        }
        #endregion
    }
}
