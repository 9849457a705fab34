/*
 * Declares one exception type that adds no state or behaviour of its own; its message, inner
 * exception and stack trace all come from System.Exception through four constructors.
 */
namespace ALog.Infrastructure.DataProvider.Foundation.Groonga
{
    /// <summary>
    /// The inner-only constructor reuses inner.Message as its own message, so it needs a non-null
    /// inner: a null one raises NullReferenceException before this exception is created.
    /// </summary>
    public class GrnCommandErrorException : System.Exception
    {
        /// <summary>
        /// <see cref="GrnCommandErrorException"/> クラスのインスタンスを初期化します。
        /// </summary>
        public GrnCommandErrorException() : base() { }

        /// <summary>
        /// メッセージを指定して、<see cref="GrnCommandErrorException"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="message"></param>
        public GrnCommandErrorException(string message) : base(message) { }

        /// <summary>
        /// メッセージと 内部例外を指定して、<see cref="GrnCommandErrorException"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public GrnCommandErrorException(string message, System.Exception inner) : base(message, inner) { }

        /// <summary>
        /// 内部例外を指定して、<see cref="GrnCommandErrorException"/> クラスのインスタンスを初期化します。
        /// </summary>
        public GrnCommandErrorException(System.Exception inner) : base(inner.Message, inner) { }
    }
}
