/*
 * Declares the internal logging calls: three format-string levels, plus message-ID logging with or
 * without an exception. NullLog accepts every call and writes nothing.
 */
using System;

namespace ALog.Domain.Common
{
    /// <summary>
    /// 内部ログ出力のインターフェースです。InternalLog が実装します。
    /// </summary>
    public interface IInternalLog
    {
        void Info(string format, params object[] args);

        void Debug(string format, params object[] args);

        void Trace(string format, params object[] args);

        void LogMessage(MessageID id, params object[] args);

        void LogMessage(MessageID id, Exception ex, params object[] args);
    }

    /// <summary>
    /// 何も出力しない内部ログです。
    /// </summary>
    public class NullLog : IInternalLog
    {
        /// <summary>
        /// Passing NullLog lets code such as Sftp, which calls its logger without null checks, run
        /// with no log output.
        /// </summary>
        public void Info(string format, params object[] args) { }

        public void Debug(string format, params object[] args) { }

        public void Trace(string format, params object[] args) { }

        public void LogMessage(MessageID id, params object[] args) { }

        public void LogMessage(MessageID id, Exception ex, params object[] args) { }
    }
}
