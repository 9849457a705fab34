/*
 * Runs an external program with no window and with standard output and error redirected, waits for
 * it while polling a cancellation callback, and reports how it ended through optional callbacks.
 * Callers set Program, Arguments, WorkingDirectory, environment values and handlers, then call
 * Execute. ExecuteInternal starts the process, passes each output line to the handlers, collects
 * error lines into a buffer, and classifies the end as Ok, Error or Cancel. ExitCode and the error
 * buffer are written by each run and read afterwards. The instance passes itself to every handler
 * as the parameter object.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;

namespace ALog.Domain.Common
{
    public class GeneralCustomProcess : IGeneralCustomProcessHandlerParams
    {
        public delegate void ExitHandle(IGeneralCustomProcessHandlerParams param);
        public delegate void StandardStreamRecieveHandler(object sender, DataReceivedEventArgs args, IGeneralCustomProcessHandlerParams param);
        public delegate void ExceptionHandle(Exception ex, IGeneralCustomProcessHandlerParams param);

        /// <summary>
        /// Environment values staged for the child process, keyed case-insensitively so that PATH
        /// and Path name one entry.
        /// </summary>
        public class CustomEnvironmentVariables
        {
            private readonly System.Collections.Generic.Dictionary<string, object> variableTable;

            public CustomEnvironmentVariables()
            {
                variableTable = new System.Collections.Generic.Dictionary<string, object>(new CaptalInsensitiveComparer());
            }

            public void SetVariables(System.Collections.Generic.Dictionary<string, object> dic, bool overwrite = true)
            {
                foreach (var pair in dic)
                {
                    SetVariable(pair.Key, pair.Value, overwrite);
                }
            }

            /// <summary>
            /// With overwrite false an existing key keeps its value, while a new key is always
            /// added. Keys that differ only in case count as existing.
            /// </summary>
            public void SetVariable(string key, object value, bool overwrite = true)
            {
                if (variableTable.ContainsKey(key))
                {
                    if (overwrite)
                    {
                        variableTable[key] = value;
                    }
                }
                else
                {
                    variableTable.Add(key, value);
                }
            }

            /// <summary>
            /// Returns the stored object for the key, or defaultObject when the key is absent. The
            /// result is typed object, so callers must cast; T only types the default.
            /// </summary>
            public object GetVariable<T>(string key, T defaultObject = default(T))
            {
                if (variableTable.ContainsKey(key))
                {
                    return variableTable[key];
                }
                return defaultObject;
            }

            /// <summary>
            /// Each value is written as its ToString(), and null becomes an empty string. Keys
            /// already in the start info, including inherited ones, are replaced only when
            /// overwrite is true.
            /// </summary>
            public void CopyToEnvironment(ProcessStartInfo startInfo, bool overwrite = true)
            {
                foreach (var pair in variableTable)
                {
                    if (!startInfo.EnvironmentVariables.ContainsKey(pair.Key))
                    {
                        startInfo.EnvironmentVariables.Add(pair.Key, pair.Value?.ToString() ?? string.Empty);
                    }
                    else
                    {
                        if (overwrite)
                        {
                            startInfo.EnvironmentVariables[pair.Key] = pair.Value?.ToString() ?? string.Empty;
                        }
                    }
                }
            }

            /// <summary>
            /// Equality and hash both go through ToLowerInvariant, which keeps them consistent; two
            /// null strings compare equal.
            /// </summary>
            class CaptalInsensitiveComparer : IEqualityComparer<string>
            {
                public bool Equals(string x, string y)
                {
                    return String.Equals(x?.ToLowerInvariant(), y?.ToLowerInvariant());
                }

                public int GetHashCode(string obj)
                {
                    return obj.ToLowerInvariant().GetHashCode();
                }
            }
        }

        public string Program { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
        /// <summary>
        /// Used for the log message and ToString. The process itself is started from Program and
        /// Arguments set separately.
        /// </summary>
        public string CommandLine => Program + " " + Arguments;
        public string Password { get; set; }
        public IInternalLog Logger { get; set; }
        public string CustomType { get; set; }
        public int ExitCode { get; private set; }
        public CustomEnvironmentVariables UserEnvironmentVariables { private get; set; }
        /// <summary>
        /// These handlers are write-only from outside. A null handler falls back to the matching
        /// empty Default method, so leaving one unset is allowed.
        /// </summary>
        public ExitHandle OnErrorExit { private get; set; }
        public ExitHandle OnSuccessfulExit { private get; set; }
        public ExitHandle OnCancel { private get; set; }
        public ExceptionHandle OnException { private get; set; }
        /// <summary>
        /// Wired to OutputDataReceived, so it receives each line of the child's standard output.
        /// </summary>
        public StandardStreamRecieveHandler OnWriteStandardInput { private get; set; }
        public StandardStreamRecieveHandler OnWriteStandardError { private get; set; }

        /// <summary>
        /// Created fresh by each run, so it is null until the first Execute. GetStandardError needs
        /// a prior run, while AppendStandardError does nothing before one.
        /// </summary>
        private StringBuilder stdError;

        public GeneralCustomProcess()
        {
            Logger = new NullLog();
            UserEnvironmentVariables = new CustomEnvironmentVariables();
            WorkingDirectory = string.Empty;

            OnCancel = null;
            OnErrorExit = null;
            OnException = null;
            OnSuccessfulExit = null;
            OnWriteStandardInput = null;
            OnWriteStandardError = null;
            // The default never requests cancellation, so without a replacement the run waits for
            // the program to end on its own.
            IsCancellationRequested = () => { return false; };
        }

        /// <summary>
        /// プロセス実行中にキャンセルされた場合は、この処理が実行されます。
        /// </summary>
        public Action ThrowIfCancelled { get; set; }

        /// <summary>
        /// false を返していたら、処理は継続します。true を返したら処理を中断します。
        /// </summary>
        public Func<bool> IsCancellationRequested { get; set; }

        /// <summary>
        /// Runs the program synchronously. Only the Cancel outcome reaches ThrowIfCancelled, and
        /// that call sits outside ExecuteInternal's try block, so whatever it throws propagates to
        /// the caller. Error outcomes are reported only through the handlers and ExitCode.
        /// </summary>
        public void Execute(string customType)
        {
            CustomType = customType;
            var exitCode = ExecuteInternal(customType);
            if (exitCode == ProcessExitCode.Cancel)
            {
                ThrowIfCancelled?.Invoke();
            }
        }

        private ProcessExitCode ExecuteInternal(string customType)
        {
            try
            {
                using (System.Diagnostics.Process p = new System.Diagnostics.Process())
                {
                    // Copied with overwrite on, so user values replace inherited variables of the
                    // same name.
                    UserEnvironmentVariables.CopyToEnvironment(p.StartInfo);

                    stdError = new StringBuilder(string.Empty);

                    p.StartInfo.FileName = Program;
                    p.StartInfo.Arguments = Arguments;
                    p.StartInfo.WorkingDirectory = WorkingDirectory;
                    // Redirection requires UseShellExecute to be false, and that same setting lets
                    // the EnvironmentVariables copied above apply to the child.
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;

                    // Handlers are attached before Start, and the asynchronous line reads can
                    // begin only after Start.
                    p.OutputDataReceived += OnWriteStandardInputWrapper;
                    p.ErrorDataReceived += OnWriteStandardErrorWrapper;

                    p.Start();
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();

                    // Polls every 3000 ms, so a cancellation request is noticed up to three
                    // seconds late, and never before the first timeout.
                    while (!p.WaitForExit(3000))
                    {
                        if (IsCancellationRequested())
                        {
                            // Reads stop before Kill so no more lines reach the handlers. The
                            // final WaitForExit makes ExitCode readable after the kill.
                            p.CancelOutputRead();
                            p.CancelErrorRead();
                            p.Kill();
                            p.WaitForExit();
                            ExitCode = p.ExitCode;

                            (OnCancel ?? new ExitHandle(DefaultOnCancel)).Invoke(this);
                            return ProcessExitCode.Cancel;
                        }
                    }

                    // The parameterless wait also waits until the redirected streams are drained,
                    // so every output and error line has been handled before the reads are
                    // cancelled and the exit code is judged.
                    p.WaitForExit();
                    p.CancelOutputRead();
                    p.CancelErrorRead();

                    // Any nonzero exit code counts as an error. ExitCode is stored before the
                    // handler runs, so the handler can read it through the parameter.
                    if (p.ExitCode != 0)
                    {
                        ExitCode = p.ExitCode;
                        (OnErrorExit ?? new ExitHandle(DefaultOnErrorExit)).Invoke(this);
                        return ProcessExitCode.Error;
                    }

                    ExitCode = p.ExitCode;
                    (OnSuccessfulExit ?? new ExitHandle(DefaultOnSuccessfulExit)).Invoke(this);
                    return ProcessExitCode.Ok;
                }
            }
            catch (Exception ex)
            {
                // Catches failures to start the program, and also exceptions thrown by the
                // OnCancel, OnErrorExit or OnSuccessfulExit handlers, since they run inside the
                // try. ExitCode is not updated on this path and keeps its previous value.
                Logger.LogMessage(MessageID.DOM_E_7002, ex, customType, CommandLine);
                (OnException ?? new ExceptionHandle(DefaultOnException)).Invoke(ex, this);
                return ProcessExitCode.Error;
            }
        }

        private void DefaultOnCancel(IGeneralCustomProcessHandlerParams param) { }
        private void DefaultOnErrorExit(IGeneralCustomProcessHandlerParams param) { }
        private void DefaultOnSuccessfulExit(IGeneralCustomProcessHandlerParams param){ }
        private void DefaultOnException(Exception ex, IGeneralCustomProcessHandlerParams param){ }

        private void OnWriteStandardInputWrapper(object sender, DataReceivedEventArgs args) => OnWriteStandardInput?.Invoke(sender, args, this);
        private void OnWriteStandardErrorWrapper(object sender, DataReceivedEventArgs args)
        {
            // args.Data is null when the stream ends, and AppendLine(null) still adds a line
            // break, so the buffer ends with an empty line.
            AppendStandardError(args.Data);
            OnWriteStandardError?.Invoke(sender, args, this);
        }

        public string GetStandardError()
        {
            return stdError.ToString();
        }

        /// <summary>
        /// Public so callers can add their own lines; before the first run the buffer is null and
        /// the call does nothing.
        /// </summary>
        public void AppendStandardError(string line)
        {
            stdError?.AppendLine(line);
        }

        public int GetProcessExitCode()
        {
            return ExitCode;
        }

        /// <summary>
        /// Reflects the last stored ExitCode, so it is also true after a cancel whose killed
        /// process returned nonzero.
        /// </summary>
        public bool IsErrorExit => ExitCode != 0;

        public override string ToString()
        {
            return "CommandLine=" + CommandLine + "]";
        }
    }
}
