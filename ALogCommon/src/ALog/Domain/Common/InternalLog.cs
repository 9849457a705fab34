/*
 * Wraps NLog for the application's internal log and, optionally, for system log rows written to a
 * database. The static side registers two custom layout renderers, can put an extra catch-all rule
 * at the front of the NLog configuration that sends output to a trace listener or to an in-memory
 * list, and keeps per-logical-call state in CallContext slots: logger name, system-log flag,
 * entity factory, unit-of-work factory and a highest-level holder. InitializeLoggersThreadStatus
 * fills those slots and GetLogger reads the name from them. Info, Debug and Trace only write to
 * NLog, while LogMessage also inserts a SystemLogEntity on a background thread and raises the
 * stored highest level when the context flag is true. FinalizeLoggersThreadStatus clears the
 * slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Text;
using NLog;
using NLog.Config;
using NLog.LayoutRenderers;
using NLog.Layouts;
using NLog.Targets;
using System.Data;
using System.Diagnostics;
using ALog.Domain.SystemManagement.Repositories;
using System.Threading;
using System.IO;

using ALog;

namespace ALog.Domain.Common
{
    /// <summary>
    /// 内部ログの機能を提供するクラスです。
    /// </summary>
    public class InternalLog : IInternalLog
    {
        #region private static

        /// <summary>
        /// ログインスタンスの名前をLogicalCallContextに保存するためのキー。
        /// </summary>
        private const string LoggerNameKey = "logger_name";

        /// <summary>
        /// システムログ出力を有効にするかどうかを示すかどうかをLogicalCallContextに保存するためのキー。
        /// </summary>
        private const string AddSystemLogKey = "add_systemlog";

        /// <summary>
        /// システムログEntityを生成するファクトリクラスのInstanceをLogicalCallContextに保存するためのキー。
        /// </summary>
        private const string SystemLogFactoryKey = "systemlog_factory";
        
        /// <summary>
        /// システムログのUoW 生成に用いるファクトリクラスのInstanceをLogicalCallContextに保存するためのキー。
        /// </summary>
        private const string SystemLogUowFactoryKey = "sytemlog_uow_factory";

        /// <summary>
        /// システムログ出力を経由したMessageIDの最大MessageLevelを保持するLogicalCallContextのキー
        /// </summary>
        private const string MaxSystemLogLvKey = "max_systemlog_lv";

        /// <summary>
        /// DEBUGデータ取得用LoggerのLayoutデフォルト設定
        /// </summary>
        private const string DebugLoggerLayout =
            "[${logger}, ${level}, ${threadid}]  ${message}${onexception: ${newline} ${detailedexception}}";

        /// <summary>
        /// TESTデータ取得用LoggerのLayoutデフォルト設定
        /// 
        /// スレッドIDを含めてしまうと開発環境で実行したかどうかで結果出力が変わり、
        /// テスト向きではないのでスレッドIDは含めない
        /// </summary>
        private const string TestLoggerLayout =
            "[${logger}, ${level}]  ${message}${onexception: ${newline} ${recursivemessage}}";

        /// <summary>
        /// DEBUG用のLogging Rule
        /// </summary>
        private static LoggingRule DebugRule;

        /// <summary>
        /// 内部ログファイルの入出力先
        /// </summary>
        private static string InternalLogDir;

        /// <summary>
        /// デバッグ目的で指定された場合にNLOGの例外のスローをONにします。
        /// 実業務モジュールにデバッグコードを含めない目的でログクラスに含めています。
        /// アンダーラインでRelease版ビルド時に呼出しコードを破棄する属性に対応しました。
        /// </summary>
        [Conditional("DEBUG")]
        public static void SetDebuggingFeatures()
        {
            // Makes NLog rethrow errors from its own processing instead of hiding them.
            NLog.LogManager.ThrowExceptions = true;
        }

        /// <summary>
        /// DEBUGログ用にデバッグ向けLoggerを構成に動的に追加します。
        /// </summary>
        /// <param name="firstTime">Loggerのライフサイクルイベントからの呼出しか</param>
        public static void AddDebugLogger(bool firstTime = true)
        {
            // Passing false here stops the reload handler from subscribing itself again each time
            // a configuration reload calls back into this method.
            AddOptionalLogger(DebugLoggerLayout, firstTime);
                
        }

        /// <summary>
        /// ユニットテスト用LoggerをONにします。
        /// 
        /// 本メソッドはログ構成ファイルの読込を行わずにプログラムから直接
        /// 定義済みのターゲットにLoggerの出力を転送します。
        /// </summary>
        public static void AddTestLogger()
        {
            AddOptionalLogger(TestLoggerLayout);
        }

        /// <summary>
        /// Returns the memory target's Logs list, which keeps filling with lines rendered in
        /// TestLoggerLayout, so a test can assert on what was logged without reading any file.
        /// </summary>
        public static IList<string> AddMemoryTestLogger()
        {
            return AddOptionalMemoryLogger(TestLoggerLayout);
        }

        /// <summary>
        /// 内部ログファイルの入出力先を指定します。
        /// AddDebugLogger()からの動的追加時のみ利用する機能です。
        /// </summary>
        /// <param name="outputPath">内部ログファイルの入出力先</param>
        public static void SetOutputDir(string outputPath)
        {
            // Only events created after this call see the new path, because CreateLogEventInfo
            // copies it into each event's "internallog-dir" property.
            InternalLogDir = outputPath;
        }

        /// <summary>
        /// NLog構築バリエーションを追加します。
        /// デバッグ用Loggerを追加します。
        /// </summary>
        private static void AddOptionalLogger(string layout, bool firstTime = true)
        {
            // The active configuration is changed in place and then assigned back, so the rules
            // already loaded from the config file stay in effect.
            var c = NLog.LogManager.Configuration;

            var t = new DebugListenerTarget
            {
                Name = "ALogDebugTarget",
                Layout = layout
            };
            c.AddTarget("ALogDebugTarget", t);

            // The "*" pattern matches every logger name, and the Off minimum leaves every level
            // disabled until UpdateDebugLoggerStatus turns levels on one by one.
            DebugRule = new LoggingRule("*", LogLevel.Off, t);
            // Enables all six levels. DebugRule must be assigned first, because
            // UpdateDebugLoggerStatus does nothing while it is null.
            UpdateDebugLoggerStatus(true, true, true, true, true, true);
            // Putting the rule at index 0 means it is evaluated before the file's rules, so a
            // final rule from the file cannot stop events from reaching this target.
            c.LoggingRules.Insert(0, DebugRule);

            NLog.LogManager.Configuration = c;
            // Loggers created before this point cache their targets, so they have to be refreshed
            // to pick up the new rule.
            NLog.LogManager.ReconfigExistingLoggers();

            if (firstTime)
            {
                // When NLog reloads its configuration the new object lacks the added target and
                // rule, so they are rebuilt through AddDebugLogger(false).
                NLog.LogManager.ConfigurationReloaded += (sender, e) =>
                {
                    AddDebugLogger(false);
                };
            }
        }

        private static IList<string> AddOptionalMemoryLogger(string layout, bool firstTime = true)
        {
            var c = NLog.LogManager.Configuration;

            var t = new MemoryTarget
            {
                Name = "ALogDebugMemoryTarget",
                Layout = layout
            };
            c.AddTarget("ALogDebugMemoryTarget", t);

            DebugRule = new LoggingRule("*", LogLevel.Off, t);
            UpdateDebugLoggerStatus(true, true, true, true, true, true);
            c.LoggingRules.Insert(0, DebugRule);

            NLog.LogManager.Configuration = c;
            NLog.LogManager.ReconfigExistingLoggers();

            if (firstTime)
            {
                // Unlike the trace variant, the reload handler reuses the same target t, so the
                // list returned below keeps receiving lines after a reload.
                NLog.LogManager.ConfigurationReloaded += (sender, e) =>
                {
                    var rc = NLog.LogManager.Configuration;
                    rc.AddTarget("ALogDebugMemoryTarget", t);
                    DebugRule = new LoggingRule("*", LogLevel.Off, t);
                    UpdateDebugLoggerStatus(true, true, true, true, true, true);
                    rc.LoggingRules.Insert(0, DebugRule);
                    NLog.LogManager.Configuration = rc;
                    NLog.LogManager.ReconfigExistingLoggers();
                };
            }

            return t.Logs;
        }

        /// <summary>
        /// NLogのログレベルによる出力フィルター条件に対し、それぞれのONOFF変更を検知して動的に条件調整します。
        /// </summary>
        public static void UpdateDebugLoggerStatus(bool fatal, bool error, bool warn, bool info, bool debug, bool trace)
        {
            // DebugRule stays null until AddOptionalLogger or AddOptionalMemoryLogger has run.
            if (DebugRule == null)
            {
                // debug Loggerが未追加のため何もしない。
                return;
            }

            // Each flag switches exactly one level. For example, (false, false, true, true, false,
            // false) leaves the rule passing only Warn and Info.
            ToggleDebugLogLevel(DebugRule, fatal, LogLevel.Fatal);
            ToggleDebugLogLevel(DebugRule, error, LogLevel.Error);
            ToggleDebugLogLevel(DebugRule, warn, LogLevel.Warn);
            ToggleDebugLogLevel(DebugRule, info, LogLevel.Info);
            ToggleDebugLogLevel(DebugRule, debug, LogLevel.Debug);
            ToggleDebugLogLevel(DebugRule, trace, LogLevel.Trace);

            // Without this refresh, existing loggers would keep their cached level tables and
            // ignore the change.
            NLog.LogManager.ReconfigExistingLoggers();
        }

        private static void ToggleDebugLogLevel(LoggingRule rule, bool enalbed, LogLevel lv)
        {
            if (enalbed)
            {
                rule.EnableLoggingForLevel(lv);
            }
            else
            {
                rule.DisableLoggingForLevel(lv);
            }
        }

        /// <summary>
        /// NLog拡張フォーマットを登録
        /// </summary>
        static InternalLog()
        {
            // Default folder, used until InitializeLogger or SetOutputDir replaces it.
            InternalLogDir = Define.PROGRAM_FOLDER_PATH;

            // The layout constants above use ${detailedexception} and ${recursivemessage}. Because
            // the static constructor runs before any static method, these names are registered
            // before those layouts are parsed.
            ConfigurationItemFactory.Default.LayoutRenderers
                .RegisterDefinition("detailedexception", typeof(DetailedExceptionLayoutRenderer));

            ConfigurationItemFactory.Default.LayoutRenderers
                .RegisterDefinition("recursivemessage", typeof(ResursiveMessageExceptionLayoutRenderer));
        }

        /// <summary>
        /// Logger設定の妥当性を確認するメソッド
        /// </summary>
        /// <remarks>
        /// 内部のエラーを伝搬させたいと考えられるプログラム側
        /// （＝NLogの Loggerインスタンス
        /// 読込中にスローされるエラーは伝播されない仕様のようです。
        /// （Windowsイベントか画面出力にしているログ定義では空白が見えているだけ）
        /// 起動時のアプリケーションロードにInternalLog.ValidateLogger()を呼び出しても、
        /// log.configのLayout Render指定がログファイルパスを含む不正指定があった場合などに
        /// 起動を失敗にさせることはできないものの、
        /// NLog.LogManager.ThrowExceptions参照を介し、既存例外のパッケージングのみ成功する。
        /// 
        /// 内部で例外が捕捉された場合は、よくある処理と同様に安全側に倒して
        /// 起動が抑止される。ALOGの場合はログのロードが立ち上がる生命線なので、
        /// 同様にサービス起動を失敗させても問題ないと考えられる。
        /// </remarks>
        public static void ValidateLogger()
        {
            // ThrowExceptions is raised only for this check so that configuration errors hit while
            // getting a logger surface as exceptions. The finally block puts the caller's setting
            // back even when the check throws.
            var oldValue = LogManager.ThrowExceptions;
            try
            {
                LogManager.ThrowExceptions = true;
                LogManager.GetLogger("test");
                // A null configuration after GetLogger means NLog found no configuration at all,
                // and this is reported as a FileNotFoundException.
                if (LogManager.Configuration == null)
                {
                    throw new FileNotFoundException("Logger configuration file not found.");
                }
            }
            finally
            {
                LogManager.ThrowExceptions = oldValue;
            }
        }

        /// <summary>
        /// ログ出力先及びSyslog出力先とログインスタンスの共通情報をメインスレッドのLgicalCallContextに設定します。
        /// </summary>
        public static void InitializeLoggersThreadStatus(string loggerName, bool addsSystemLog,
            string user, string server, string serverType, long srcInstanceID, IUnitOfWorkFactory systemLogUowFactory)
        {
            // Values stored with LogicalSetData travel with the logical call, so work started
            // later from this context can read them through GetLogger, IsSystemlogOutputDisabled
            // and WriteToSystemLog.
            CallContext.LogicalSetData(LoggerNameKey, loggerName);
            CallContext.LogicalSetData(AddSystemLogKey, addsSystemLog);
            CallContext.LogicalSetData(SystemLogFactoryKey, new SystemLogFactory(user, server, serverType, srcInstanceID));
            CallContext.LogicalSetData(SystemLogUowFactoryKey, systemLogUowFactory);
            // The highest level is kept in a mutable holder that starts at Info. UpdateMaxMsgLevel
            // changes that object rather than replacing the slot entry.
            CallContext.LogicalSetData(MaxSystemLogLvKey, WrappedMsgLevel.Default);
        }

        /// <summary>
        /// メインスレッドのLgicalCallContextからログインスタンスの共通情報を削除します。
        /// </summary>
        public static void FinalizeLoggersThreadStatus()
        {
            // After this, GetLogger falls back to "service", system log writes stop because the
            // flag reads as null, and GetCurrentContextMaxMsgLevel has no holder to read.
            CallContext.FreeNamedDataSlot(LoggerNameKey);
            CallContext.FreeNamedDataSlot(AddSystemLogKey);
            CallContext.FreeNamedDataSlot(SystemLogFactoryKey);
            CallContext.FreeNamedDataSlot(SystemLogUowFactoryKey);
            CallContext.FreeNamedDataSlot(MaxSystemLogLvKey);
        }

        /// <summary>
        /// ログファイル等の格納先を指定します。
        /// </summary>
        /// <param name="logFolderPath">ログファイル等の格納先</param>
        public static void InitializeLogger(string logFolderPath)
        {
            InternalLogDir = logFolderPath;
        }

        /// <summary>
        /// ログインスタンスを生成します。
        /// </summary>
        /// <returns>ログ出力インスタンス</returns>
        public static IInternalLog GetLogger()
        {
            // Without an initialized context, the fixed name "service" is used.
            var loggerName = (string)CallContext.LogicalGetData(LoggerNameKey);
            if (loggerName != null)
            {
                return new InternalLog(loggerName);
            }

            return new InternalLog("service");
        }

        /// <summary>
        /// システムログ出力済みメッセージの中で最も高いメッセージレベルを返します。
        /// （スレッドのコンテキストに依存。サービスやバッチは新しいコンテキストを作成するため、複数のクライアントが同時に利用しても管理データは安全）
        /// </summary>
        /// <returns>システムログ出力済みメッセージの中で最も高いメッセージレベル</returns>
        public static MsgLevel GetCurrentContextMaxMsgLevel()
        {
            // Requires that InitializeLoggersThreadStatus has filled this slot in the current
            // logical context.
            var obj = CallContext.LogicalGetData(MaxSystemLogLvKey);
            var getter = (WrappedMsgLevel)obj;
            return getter.Lv;
        }

        #endregion

        private readonly Logger nlog;

        private InternalLog(string name)
        {
            nlog = LogManager.GetLogger(name);
        }

        /// <summary>
        /// 文字列が入力される場合の情報レベルのログを出力します。
        /// </summary>
        /// <param name="format">ログフォーマット</param>
        /// <param name="args">引数</param>
        public void Info(string format, params object[] args)
        {
            LogText(LogLevel.Info, format, args);
        }

        /// <summary>
        /// 文字列が入力される場合のデバッグレベルのログを出力します。
        /// </summary>
        /// <param name="format">ログフォーマット</param>
        /// <param name="args">引数</param>
        public void Debug(string format, params object[] args)
        {
            LogText(LogLevel.Debug, format, args);
        }

        /// <summary>
        /// 文字列が入力される場合のトレース情報のログを出力します。
        /// </summary>
        /// <param name="format">ログフォーマット</param>
        /// <param name="args">引数</param>
        public void Trace(string format, params object[] args)
        {
            LogText(LogLevel.Trace, format, args);
        }

        /// <summary>
        /// ユーザログの出力を行います。
        /// </summary>
        /// <param name="id">ユーザログ向けメッセージID</param>
        /// <param name="args">フォーマット後のユーザログ向けメッセージにマッピングされるパラメータ</param>
        public void LogMessage(MessageID id, params object[] args)
        {
            // Same path as the overload below, with no exception attached.
            LogMessage(id, null, args);
        }

        /// <summary>
        /// ユーザログの出力を行います。
        /// </summary>
        /// <param name="id">ユーザログ向けメッセージID</param>
        /// <param name="ex">ログに関連付ける例外</param>
        /// <param name="args">フォーマット後のユーザログ向けメッセージにマッピングされるパラメータ</param>
        public void LogMessage(MessageID id, Exception ex, params object[] args)
        {
            using (I18NFoundation.PrimaryI18N.ChangeToTemporalI18N())
            {
                // Dates and times in args are turned into ISO strings for the NLog text only. The
                // raw args go to WriteToSystemLog, where SystemLogFactory formats them again
                // through ToMessage.
                var logMsg = id.ToMessageFull(ToFormattedArgs(args).ToArray());
                var isSystemlogOutputDisabled = IsSystemlogOutputDisabled();
                // The NLog level comes from the message ID's MsgLevel, and the system-log flag is
                // stored on the event so that configuration rules or layouts can read it.
                var evt = CreateLogEventInfo(ToNLogLevel(id.ToMsgLevel()), logMsg, id, ex, isSystemlogOutputDisabled);
                // Passing InternalLog as the wrapper type lets NLog skip this class's frames when
                // it resolves caller information.
                nlog.Log(typeof(InternalLog), evt);

                if (isSystemlogOutputDisabled) return;
                // The event's TimeStamp is reused so the database row and the NLog entry carry the
                // same time.
                WriteToSystemLog(evt.TimeStamp, id, ex, args);
            }
        }

        private bool IsSystemlogOutputDisabled()
        {
            // System log への出力可否 
            bool? condition = (bool?)CallContext.LogicalGetData(AddSystemLogKey);
            // A missing slot (null) and an explicit false both count as disabled, so system log
            // output happens only when the context has set true.
            if (!(condition.HasValue && condition.Value))
            {
                // 許可されていない場合は何もしない
                return true;
            }

            return false;
        }

        private void LogText(LogLevel lv, string format, params object[] args)
        {
            using (I18NFoundation.PrimaryI18N.ChangeToTemporalI18N())
            {
                // With no args (null or empty), format is logged as it is and never goes through
                // string.Format. For example, Info("{x}") logs "{x}" instead of throwing a
                // FormatException.
                var logMsg = (args?.Length ?? 0) <= 0
                    ? format
                    : string.Format(format, ToFormattedArgs(args).ToArray());

                var isSystemlogOutputDisabled = IsSystemlogOutputDisabled();
                // Plain text logs carry an empty msgid and never reach the system log. The flag is
                // recorded only as an event property.
                var evt = CreateLogEventInfo(lv, logMsg, isSystemlogOutputDisabled: isSystemlogOutputDisabled);
                nlog.Log(typeof(InternalLog), evt);
            }
        }

        /// <summary>
        /// Lazily converts each argument when ToArray enumerates it. DateTime uses the "s" sortable
        /// pattern (yyyy-MM-ddTHH:mm:ss), Date and Time use ToIsoString, and every other value
        /// passes through unchanged.
        /// </summary>
        private IEnumerable<object> ToFormattedArgs(params object[] args)
        {
            foreach (var p in args)
            {
                if(p is DateTime)
                {
                    yield return ((DateTime)p).ToString("s");
                }
                else if (p is Date)
                {
                    yield return ((Date)p).ToIsoString();
                }
                else if (p is Time)
                {
                    yield return ((Time)p).ToIsoString();
                }
                else
                {
                    yield return p;
                }
            }

            yield break;
        }

        private LogEventInfo CreateLogEventInfo(LogLevel lv, string message, MessageID? id=null, Exception ex=null, bool isSystemlogOutputDisabled=false)
        {
            var evt = new LogEventInfo(lv, nlog.Name, message);
            // Sets the timestamp to local time from DateTime.Now.
            evt.TimeStamp = DateTime.Now;
            if (ex != null)
            {
                evt.Exception = ex;
            }
            evt.Properties["internallog-dir"] = InternalLogDir;
            // Layouts can read these values through event properties. msgid is an empty string for
            // text logs that have no message ID.
            evt.Properties["msgid"] = id.HasValue ? id.Value.ToString() : "";
            evt.Properties["systemlog-output-disabled"] = isSystemlogOutputDisabled;

            return evt;
        }

        private void WriteToSystemLog(DateTime timeStamp, MessageID id, Exception ex, params object[] args)
        {
            // A null exception gives a null detail, which SystemLogFactory.Create stores as an
            // empty string.
            var detail = ex?.ToRecursiveMessage();
            WriteToSystemLog(timeStamp, id, detail, args);
        }

        private void WriteToSystemLog(DateTime timeStamp, MessageID id, string detail, params object[] args)
        {
            // Both factories are read on the calling thread and captured in locals, so the worker
            // thread uses the values from this logical context.
            var systemLogFactoryLocal = (SystemLogFactory)CallContext.LogicalGetData(SystemLogFactoryKey);
            var uowFactoryLocal = (IUnitOfWorkFactory)CallContext.LogicalGetData(SystemLogUowFactoryKey);
            // Each message starts its own thread and the caller does not wait for it, so the order
            // in which rows are inserted is not fixed.
            Thread t = new Thread(() =>
            {
                try
                {
                    // スレッドを生成したスレッド（恐らくメインスレッドか親スレッド）の I18N 状態を、
                    // 新しいスレッドに引き継ぐ
                    I18NFoundation.CurrentI18N.SetAsCurrentContextI18N();

                    // The entity is inserted and committed inside a Serializable unit of work.
                    // Disposing the unit of work ends it whether or not Commit was reached.
                    using (var uow = uowFactoryLocal.Create(IsolationLevel.Serializable))
                    {
                        var repository = uow.GetRepository<ISystemLogRepositoryShared>();
                        var entity = systemLogFactoryLocal.Create(timeStamp, id, detail, args);
                        repository.Insert(entity);
                        uow.Commit();
                    }
                }
                catch (Exception)
                {
                }
            });
            t.Start();

            //NOTE : システムログ出力をマルチスレッド化すると、変更処理が同期されるかどうか分からないため
            //、syslogとのログレベルの整合性が相当前後しうるがとりあえず無視
            var idLv = id.ToMsgLevel();
            // The highest level is raised on the calling thread whether or not the background
            // insert succeeds.
            UpdateMaxMsgLevel(idLv);
        }

        private void UpdateMaxMsgLevel(MsgLevel newLv)
        {
            var obj = CallContext.LogicalGetData(MaxSystemLogLvKey);
            var setter = obj as WrappedMsgLevel;
            // Without an initialized context there is no holder, and the update is skipped.
            if (setter == null) return;

            setter.UpdateMax(newLv);
        }

        private LogLevel ToNLogLevel(MsgLevel lv)
        {
            // Any MsgLevel other than the five listed falls through to LogLevel.Off.
            switch (lv)
            {
                case MsgLevel.Trace:
                    return LogLevel.Trace;
                case MsgLevel.Debug:
                    return LogLevel.Debug;
                case MsgLevel.Info:
                    return LogLevel.Info;
                case MsgLevel.Warn:
                    return LogLevel.Warn;
                case MsgLevel.Error:
                    return LogLevel.Error;
                default:
                    return LogLevel.Off;
            }
        }

        /// <summary>
        /// NLog定義を上書きするLoggingRules用編集定義クラス
        /// </summary>
        internal class DebugListenerTarget : TargetWithLayout
        {
            protected override void Write(LogEventInfo logEvent)
            {
                // Sends the rendered line to System.Diagnostics.Trace, so every registered trace
                // listener receives it.
                System.Diagnostics.Trace.WriteLine(RenderLogEvent(Layout, logEvent));
            }
        }

        /// <summary>
        /// ログフォーマット
        /// 例外
        /// </summary>
        [LayoutRenderer("detailedexception")]
        internal class DetailedExceptionLayoutRenderer : ExceptionLayoutRenderer
        {
            protected override void Append(StringBuilder builder, LogEventInfo logEvent)
            {
                // Both layouts wrap this renderer in ${onexception:...}, so it is rendered only
                // for events that carry an exception.
                builder.Append(logEvent.Exception.ToDetailString());
            }
        }

        /// <summary>
        /// ログフォーマット
        /// 例外メッセージ再帰取得
        /// </summary>
        [LayoutRenderer("recursivemessage")]
        internal class ResursiveMessageExceptionLayoutRenderer : ExceptionLayoutRenderer
        {
            protected override void Append(StringBuilder builder, LogEventInfo logEvent)
            {
                builder.Append(logEvent.Exception.ToRecursiveMessage());
            }
        }

        /// <summary>
        /// 整数である MsgLevel 値を保持するクラスでスレッドセーフな操作を提供します。
        /// </summary>
        private class WrappedMsgLevel
        {
            /// <summary>
            /// Each access builds a new holder at Info, so every InitializeLoggersThreadStatus call
            /// starts from its own independent value.
            /// </summary>
            public static WrappedMsgLevel Default
            {
                get
                {
                    return new WrappedMsgLevel()
                    {
                        Lv = MsgLevel.Info,
                    };
                }
            }

            public MsgLevel Lv { get; private set; }

            public void UpdateMax(MsgLevel newLv)
            {
                lock (lockObj)
                {
                    // Keeps whichever of the two values is greater in enum order, so the stored
                    // level never goes down. The lock makes the read and the write one step when
                    // several threads share the same holder.
                    Lv = new[] { newLv, Lv }.Max();
                }
            }

            #region private
            private readonly object lockObj = new object();
            #endregion
        }
    }
}
