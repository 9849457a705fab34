/*
 * Defines the use-case fault exception of the logging layer. Its constructors forward unchanged to
 * ALogException, which keeps the message ID, arguments and any inner exception. It builds the user
 * detail the same way as the system exception and differs only in the solution text, which comes
 * from ToPrivateSolution on the stored message ID. ALogUseCaseExceptionEx inherits this solution
 * lookup unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace ALog.Domain.Common {
    /// <summary>
    /// ログ出力機能で流用する、ユースケース例外用のクラス
    /// </summary>
    [Serializable]
    public class ALogUseCaseException : ALogException {
        #region Constructor
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="info">シリアル化情報</param>
        /// <param name="context">コンテキスト情報</param>
        public ALogUseCaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        ///  コンストラクタです。
        /// </summary>
        /// <param name="id">メッセージ ID</param>
        /// <param name="args">引数</param>
        public
        ALogUseCaseException(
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
        ALogUseCaseException(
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
                return this.ToRecursiveExtraInfo();
            }
        }
        /// <summary>
        /// 対処方法を返します。（一般ユーザ向け）
        /// </summary>
        public override string SolutionForUser {
            get {
                // The solution depends only on the message ID in Content, not on the arguments or
                // the inner exception.
                return Content.ID.ToPrivateSolution();
            }
        }
        #endregion
    }
}
