/*
 * Times a block of code from construction to Dispose and is meant for a using statement. The
 * logging constructors format a message, log a start line at the chosen level, and on Dispose log
 * an end line with the elapsed time. The callback constructor calls caller-supplied actions
 * instead and logs nothing. Each instance times once: Dispose does nothing after the stopwatch has
 * been stopped.
 */
using System;
using System.Diagnostics;

namespace ALog.Domain.Common.Utilities
{
    public class StopWatchUtil : IDisposable // 使い捨てであることを強制
    {
        public enum DisplayLevel
        {
            Undefined,
            Trace,
            Debug,
            Info
        }

        readonly Stopwatch stopwatch;
        string message;
        readonly OutputFunc outputFunc;
        readonly Action onStart;
        Action<TimeSpan> onEnd;

        StopWatchUtil(IInternalLog appLog = null, DisplayLevel level = DisplayLevel.Trace)
        {
            stopwatch = new Stopwatch();
            message = string.Empty;

            // A null log becomes a NullLog, so outputFunc is always callable.
            // DisplayLevel.Undefined and Trace both map to Trace in GetOutputFunc.
            outputFunc = GetOutputFunc(level, appLog ?? new NullLog());
            onStart = DefaultOnStart;
            onEnd = DefaultOnEnd;
        }

        public StopWatchUtil(IInternalLog appLog, string message, params object[] arguments)
        : this(appLog, DisplayLevel.Trace)
        {
            Start(message, arguments);
        }

        public StopWatchUtil(DisplayLevel level, IInternalLog appLog, string message, params object[] arguments)
        : this(appLog, level)
        {
            Start(message, arguments);
        }

        public StopWatchUtil(Action onStart = null, Action<TimeSpan> onEnd = null)
        : this(null, DisplayLevel.Undefined) // ロギングに関わらないのでUNDEFINEDでOK
        {
            this.onStart = onStart ?? NullOnStart;
            this.onEnd = onEnd ?? NullOnEnd;

            Start();
        }

        void Start(string message, params object[] arguments)
        {
            // message is a composite format string, so literal braces in it must be doubled or
            // string.Format throws FormatException.
            this.message = string.Format(message, arguments);

            Start();
        }

        void Start()
        {
            // onStart runs before the stopwatch starts, so time spent writing the start log is not
            // counted.
            onStart();

            if (stopwatch.IsRunning)
            {
                stopwatch.Stop();
                stopwatch.Reset();
            }

            stopwatch.Start();
        }
        
        void End()
        {
            if (stopwatch.IsRunning)
            {
                var elapsedTime = stopwatch.Elapsed;
                onEnd(elapsedTime);
                // After reporting, onEnd is swapped for NullOnEnd. The unconditional call at the
                // end of the method, which receives the reset zero elapsed time, therefore
                // produces no second report.
                onEnd = NullOnEnd;

                stopwatch.Stop();
                stopwatch.Reset();
            }

            onEnd(stopwatch.Elapsed);
        }

        public void Dispose()
        {
            if (stopwatch.IsRunning)
            {
                End();
            }
        }

        delegate void OutputFunc(string message, params object[] args);

        OutputFunc GetOutputFunc(DisplayLevel level, IInternalLog logger)
        {
            switch (level)
            {
            case DisplayLevel.Debug:
                return logger.Debug;
            case DisplayLevel.Info:
                return logger.Info;
            default:
                return logger.Trace;
            }
        }

        void DefaultOnStart()
        {
            outputFunc("[Profile Start] " + message);
        }

        /// <summary>
        /// Example: 1 day, 2 hours, 3 minutes and 4.5 seconds prints as (1D 02:03:04.500) after the
        /// message.
        /// </summary>
        void DefaultOnEnd(TimeSpan elapsedTime)
        {
            // 実行時間の表示設定は、日数、時間、分、秒、ミリ秒とする。
            outputFunc(
                "[Profile End] " + message + string.Format(" ({0}D {1:00}:{2:00}:{3:00}.{4:000})",
                    elapsedTime.Days,
                    elapsedTime.Hours,
                    elapsedTime.Minutes,
                    elapsedTime.Seconds,
                    elapsedTime.Milliseconds));
        }

        void NullOnStart()
        {
        }

        void NullOnEnd(TimeSpan elapsedTime)
        {
        }
    }
}
