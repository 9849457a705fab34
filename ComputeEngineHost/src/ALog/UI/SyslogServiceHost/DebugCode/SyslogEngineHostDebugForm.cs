/*
 * Hosts the syslog engine in a window during development and shows the engine's trace output live.
 * Creating the form clears the shared Debug/Trace listeners and adds one listener that queues each
 * message. A thread-pool timer drains that queue in batches and marshals the text onto the UI
 * thread. Showing the form runs the engine's Setup in the background and enables the tabs when it
 * returns. Closing is cancelled once so TearDown can finish off the UI thread, after which Close
 * is called again. The remaining handlers write test log messages, run or pause watch dogs,
 * encrypt or decrypt strings, or raise sample exceptions.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.SystemManagement.Models;
using ALog.Infrastructure.DataProvider.Foundation;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.ComponentModel;

namespace ALog.UI.SyslogServiceHost.DebugCode
{
    /// <summary>
    /// A Windows Forms window that owns the listener and timer it creates. It shares the engine
    /// passed to its constructor and calls Setup, TearDown and DogHouse on it.
    /// </summary>
    public class SyslogEngineHostDebugForm : Form
    {
        /// <summary>
        /// The listener is registered under this name, and UnlistenTraceMessage and StopService
        /// remove it by the same name.
        /// </summary>
        const string MyListenerName = "AceDebugFormTraceListener";

        /// <summary>
        /// Shared with the caller and not disposed here. Only StartService checks it for null
        /// before use; StopService and the watch dog, folder and dog-house handlers dereference it
        /// directly.
        /// </summary>
        private readonly ALog.Application.SyslogEngine.SyslogEngine syslogEngine;
        /// <summary>
        /// Set to true on a pool thread after TearDown returns. It is read in FormClosing to let
        /// the second Close call through.
        /// </summary>
        private bool isFinalized;
        /// <summary>
        /// Filled from any thread by the trace listener and drained only by the display timer, so
        /// it must stay a concurrent collection.
        /// </summary>
        private ConcurrentQueue<string> traceMessageQueue;
        /// <summary>
        /// Created in ListenTraceMessage and replaced on every call. UnlistenTraceMessage only
        /// pauses it with Change, so the field always holds the most recently created timer.
        /// </summary>
        private System.Threading.Timer traceMessageDisplayTimer;
        /// <summary>
        /// Written only in tabPage_Status_Enter. It starts false and becomes true the first time
        /// the Status page is entered.
        /// </summary>
        private bool taskListLoaded;

        /// <summary>
        /// Holds the ToolTip, which is constructed with this container, so Dispose releases the
        /// tooltip through it.
        /// </summary>
        private IContainer components;
        private RichTextBox rtext_LogOutput;
        private Button button_ClearLog;
        private Panel panel_LogOutputOnOff;
        private RadioButton radio_LogOutputOff;
        private RadioButton radio_LogOutputOn;
        private Label label_LogOutput;
        private Button button_GenError;
        private TabControl tab_Debug;
        private TabPage tabPage_General;
        private Button button_TearDown;
        private TabPage tabPage_AgentApi;
        private Label label_AgentServerPassword;
        private TextBox text_AgentServerPassword;
        private Label label_AgentServerUser;
        private TextBox text_AgentServerUser;
        private Label label_AgentServer;
        private TextBox text_AgentServer;
        private Button button_AgetnApiEcho;
        private Button button_AgentApiException;
        private TabPage tabPage_Poc;
        private Button button_GCCollect;
        private TabPage tabPage_Status;
        private GroupBox group_Status;
        private Button button_RunTask;
        private TextBox text_Encrypted;
        private TextBox text_Plain;
        private Button button_DecryptString;
        private Button button_EncryptString;
        private GroupBox group_WatchDog;
        private GroupBox group_SystemLog;
        private Button button_ViewAllSystemLog;
        private Panel panel_WatchDogOnOff;
        private RadioButton radio_WatchDogOff;
        private RadioButton radio_WatchDogOn;
        private GroupBox group_InternalLog;
        private GroupBox group_Ace;
        private Label label_LogLevel;
        private Panel panel_LogLevel;
        private CheckBox check_LvT;
        private CheckBox check_LvD;
        private CheckBox check_LvI;
        private CheckBox check_LvW;
        private CheckBox check_LvE;
        private CheckBox check_LvF;
        private GroupBox group_Exception;
        private Button button_MainThreadEx;
        private Button button_ThreadEx;
        private Button button_TaskEx;
        private NumericUpDown nud_InternalLogGen;
        private Label label_GenInternalLog;
        private Button button_GenInfo;
        private Button button_GenWarn;
        private Button button_StopTask;
        private Button button_GenFatal;
        private Button button_GenDebug;
        private Button button_GenTrace;
        private Button button_GenInfoStr;
        private Label label_GenMessageArgs;
        private TextBox text_GenMessageArgs;
        private Label label_GenMessageID;
        private TextBox text_GenMessageID;
        private Button button_GenMessage;
        private GroupBox group_PwdEnc;
        private Button button_DogRun;
        private ComboBox combo_WatchDogs;
        private CheckBox check_FollowTail;
        private CheckBox check_WrapLogLines;
        private Button button_DisableTask;
        private ComboBox combo_TaskList;
        private Label label_TargetTask;
        private Button button_Reload;
        private Label label_TaskOperation;
        private Button button_ExploreToAppData;
        private ToolTip toolTip_DebugForm;
        private CheckBox check_ShowHelp;
        private Label label_WatchDogEnabled;

        /// <summary>
        /// Binds the combo to pairs of item and name. DisplayMember "Value" shows the name, and
        /// ValueMember "Key" makes SelectedValue return the item itself, which button_DogRun_Click
        /// casts back. DropDownList blocks free typing, so the selection is always one of the bound
        /// items.
        /// </summary>
        public void InitializeCombo<T>(ComboBox cmb, IEnumerable<T> values, Func<T, string> getName)
        {
            // ToList materializes the pairs because Windows Forms binding needs a list for
            // DataSource. getName runs once per item here, and the combo later reads the stored
            // Value instead of calling it again.
            var items = values.Select(value => new KeyValuePair<T, string>(value, getName(value))).ToList();
            // DisplayMember and ValueMember are set before DataSource is assigned, so the first
            // binding already resolves the pair's properties. An empty sequence binds an empty
            // list.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.DisplayMember = "Value";
            cmb.ValueMember = "Key";
            cmb.DataSource = items;
        }

        /// <summary>
        /// The engine is stored here but not started. Setup waits for the Shown event, so a form
        /// that is constructed but never shown never sets the engine up, although its trace
        /// listener is already installed.
        /// </summary>
        public SyslogEngineHostDebugForm(ALog.Application.SyslogEngine.SyslogEngine syslogEngine)
        {
            // InitializeComponent must come first because the timer started by ListenTraceMessage
            // posts appends to the rich text box created there.
            InitializeComponent();
            // Removes every registered listener, including the default one, before this form's
            // listener is added. After this, trace output goes only to this window.
            Debug.Listeners.Clear();
            ListenTraceMessage();
            this.syslogEngine = syslogEngine;
            // With isFinalized false, the first close attempt goes through StopService and is
            // cancelled.
            isFinalized = false;
        }

        /// <summary>
        /// Ctrl+A in any TextBox selects its whole text. Returning true marks the key as handled so
        /// base processing never sees it.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // RichTextBox derives from TextBoxBase and not from TextBox, so Ctrl+A in the log area
            // falls through to base processing.
            if (keyData == (Keys.Control | Keys.A) && ActiveControl is TextBox)
            {
                var textBox = (TextBox)ActiveControl;
                textBox.SelectionStart = 0;
                textBox.SelectionLength = textBox.Text.Length;
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void StartService()
        {
            // Captured while still on the UI thread so the continuation can touch controls.
            // FromCurrentSynchronizationContext throws if no context is installed, so this must be
            // called from the UI thread.
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // With a null engine nothing runs, so the watch-dog combo stays unbound and this
            // method never enables tab_Debug.
            if (syslogEngine != null)
            {
                // Setup runs on the pool. The continuation has no options, so it runs on the UI
                // thread however Setup ends, and a failed Setup is reported and leaves the tabs disabled.
                Task.Run(() => syslogEngine.Setup()).ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // GetBaseException unwraps the AggregateException to its innermost error,
                        // so the log line shows the real cause instead of the generic aggregate
                        // text.
                        AppendLineToLogOutputAreaWithTime("Setup failed: " + t.Exception.GetBaseException().Message);
                        return;
                    }
                    // This runs only after Setup has returned, so EnumerateDogs sees the dog house
                    // in the state Setup left it.
                    InitializeCombo(combo_WatchDogs, syslogEngine.DogHouse.EnumerateDogs(), wd => wd.Name);
                    tab_Debug.Enabled = true;
                }, uiScheduler);
            }
        }

        /// <summary>
        /// afterStopAction runs on the UI thread whether TearDown succeeds or throws. Closing
        /// passes Close, and the Tear Down button passes an empty action. Like StartService, this
        /// must be called from the UI thread.
        /// </summary>
        private void StopService(Action afterStopAction)
        {
            var uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
            // TearDown blocks, so it runs off the UI thread. The listener is removed and
            // isFinalized is set on that thread before afterStopAction runs on the UI thread. That
            // order is what lets a Close passed as afterStopAction succeed.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The engine receives a reason string and the value 180000. The pool thread
                    // stays in this call until TearDown returns.
                    syslogEngine.TearDown("DebugForm close", 180000);
                }
                finally
                {
                    // This sits in finally so that a throwing TearDown still detaches the listener
                    // and sets isFinalized, which lets the following Close go through. Remove by
                    // name drops the first listener that has that name.
                    Trace.Listeners.Remove(MyListenerName);
                    isFinalized = true;
                }
            }).ContinueWith(t =>
            {
                // An exception from TearDown propagates out of the finally block and faults the
                // task. It is written to the log area here, and afterStopAction still runs.
                if (t.IsFaulted)
                {
                    AppendLineToLogOutputAreaWithTime("TearDown failed: " + t.Exception.GetBaseException().Message);
                }
                afterStopAction();
            }, uiScheduler);
        }

        /// <summary>
        /// Called from the constructor and again each time output is switched back on. Each call
        /// creates a new queue and a new timer and adds another listener under the same name.
        /// </summary>
        private void ListenTraceMessage()
        {
            traceMessageQueue = new ConcurrentQueue<string>();
            // The listener only enqueues, so logging threads never wait on the UI.
            var listener = new DebugFormTraceListener(MyListenerName, message => traceMessageQueue.Enqueue(message));
            // The listener's lambda reads the traceMessageQueue field each time it fires, so once
            // a later call replaces the field, messages go to the new queue. The collection is
            // process-wide, so trace output from every thread in the process arrives here.
            Debug.Listeners.Add(listener);
            // Every tick takes at most 50 messages, because count++ < 50 is tested before
            // TryDequeue and no message is taken and then dropped. For example, 120 queued
            // messages appear as 50, 50 and 20 over three ticks.
            traceMessageDisplayTimer = new System.Threading.Timer(state =>
            {
                // Each tick uses a fresh builder and posts at most one concatenated string.
                // Messages are joined as received, and no separator is added here.
                var msgBuilder = new StringBuilder();
                string msg;
                int count = 0;
                while (count++ < 50 && traceMessageQueue.TryDequeue(out msg))
                {
                    msgBuilder.Append(msg);
                }
                if (msgBuilder.Length > 0)
                {
                    // The tick runs on a pool thread, so the append is posted to the UI thread.
                    // Nothing is posted when the queue was empty.
                    BeginInvoke(new Action(() => AppendToLogOutputArea(msgBuilder.ToString())));
                }
            });
            // The first tick runs at once, and ticks then repeat every 100 ms.
            traceMessageDisplayTimer.Change(0, 100);
        }

        /// <summary>
        /// Called from the Off radio button and from the second FormClosing pass. Passing
        /// Timeout.Infinite as both due time and period disables the callback without releasing the
        /// timer.
        /// </summary>
        private void UnlistenTraceMessage()
        {
            // Stops further ticks. Messages still queued stay in the queue.
            traceMessageDisplayTimer.Change(Timeout.Infinite, Timeout.Infinite);
            // In .NET Framework, Trace.Listeners and Debug.Listeners are the same collection, so
            // this removes the listener that ListenTraceMessage added to Debug.Listeners.
            Trace.Listeners.Remove(MyListenerName);
        }

        /// <summary>
        /// Must run on the UI thread because it writes to the rich text box. Every caller in this
        /// form is a UI-thread continuation.
        /// </summary>
        private void AppendLineToLogOutputAreaWithTime(string message)
        {
            // The colons are escaped so they print literally, and the newline is added to the
            // message before formatting. At local time 14:05:09, "Setup failed: x" becomes
            // "14:05:09> Setup failed: x" followed by a newline.
            AppendToLogOutputArea(string.Format("{0:HH\\:mm\\:ss}> {1}", DateTime.Now, message + Environment.NewLine));
        }

        /// <summary>
        /// Runs only on the UI thread. With follow-tail on, the caret moves to the end and the box
        /// scrolls to it. Otherwise the caret position from before the append is put back, so the
        /// reader keeps their place.
        /// </summary>
        private void AppendToLogOutputArea(string message)
        {
            // The checkbox is read on every append, so toggling it takes effect with the timer's
            // next batch.
            if (check_FollowTail.Checked)
            {
                rtext_LogOutput.AppendText(message);
                rtext_LogOutput.SelectionStart = rtext_LogOutput.TextLength;
                rtext_LogOutput.ScrollToCaret();
                return;
            }
            int selectionStart = rtext_LogOutput.SelectionStart;
            rtext_LogOutput.AppendText(message);
            rtext_LogOutput.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Shown fires once, on the first display, so Setup starts only after the window is on
        /// screen and the message loop is running to execute the continuation.
        /// </summary>
        private void AceDebugForm_Shown(object sender, EventArgs e)
        {
            StartService();
        }

        /// <summary>
        /// The first close is cancelled, and StopService runs TearDown and then calls Close again.
        /// On that second pass isFinalized is true, so only the timer is stopped and the close goes
        /// ahead.
        /// </summary>
        private void AceDebugForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // isFinalized is also true after the Tear Down button has been used, so a later close
            // skips TearDown and only stops the timer before the form closes.
            if (isFinalized)
            {
                UnlistenTraceMessage();
                return;
            }
            // Close is passed as a method group and runs later on the UI thread. Cancelling now
            // keeps the form open while TearDown runs on the pool.
            StopService(Close);
            e.Cancel = true;
        }

        /// <summary>
        /// Clears only the visible text. Messages still in the queue keep arriving on later ticks.
        /// </summary>
        private void button_ClearLog_Click(object sender, EventArgs e)
        {
            rtext_LogOutput.Clear();
        }

        /// <summary>
        /// A radio button raises CheckedChanged when it is cleared as well, so picking Off arrives
        /// here with Checked false.
        /// </summary>
        private void radio_LogOutputOn_CheckedChanged(object sender, EventArgs e)
        {
            // ListenTraceMessage replaces the queue, so messages left in the old queue when output
            // was switched off are never shown.
            if (radio_LogOutputOn.Checked)
            {
                ListenTraceMessage();
                return;
            }
            UnlistenTraceMessage();
        }

        /// <summary>
        /// The Trace, Debug and plain Info handlers log a format string with a timestamp and do not
        /// call InitializeLoggersThreadStatus first, unlike the message-ID handlers.
        /// </summary>
        private void button_GenTrace_Click(object sender, EventArgs e)
        {
            // The count is read on the UI thread before the task starts, because controls must not
            // be touched from the pool thread.
            int repeatCount = (int)nud_InternalLogGen.Value;
            // The work runs in a pool task so a large count, up to the counter's maximum of 99999,
            // does not block the window. Exceptions thrown by the logger stay inside the task.
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    // DateTime.Now is evaluated on each call of the lambda, so every message
                    // carries its own timestamp.
                    InternalLog.GetLogger().Trace("test trace message at {0}", new object[] { DateTime.Now });
                });
            });
        }

        private void button_GenDebug_Click(object sender, EventArgs e)
        {
            int repeatCount = (int)nud_InternalLogGen.Value;
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    InternalLog.GetLogger().Debug("test debug message at {0}", new object[] { DateTime.Now });
                });
            });
        }

        /// <summary>
        /// This variant logs through Info with a template string, whereas button_GenInfo_Click logs
        /// through a message ID.
        /// </summary>
        private void button_GenInfoStr_Click(object sender, EventArgs e)
        {
            int repeatCount = (int)nud_InternalLogGen.Value;
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    InternalLog.GetLogger().Info("test info message at {0}", new object[] { DateTime.Now });
                });
            });
        }

        /// <summary>
        /// Logs message ID TST_I_0001 with the arguments "test" and "test info". The ID's wording
        /// comes from the MessageID definitions, not from this form.
        /// </summary>
        private void button_GenInfo_Click(object sender, EventArgs e)
        {
            int repeatCount = (int)nud_InternalLogGen.Value;
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    // This is called on the logging thread on every iteration, before LogMessage.
                    // Pool threads can differ between runs, so each call sets up the thread it
                    // runs on.
                    InternalLog.InitializeLoggersThreadStatus(null, true, "debug-user", "debug-server", "debug-serverType", 0L,
                        new UnitOfWorkFactory(iso => new NullUnitOfWork()));
                    InternalLog.GetLogger().LogMessage(MessageID.TST_I_0001, new object[] { "test", "test info" });
                });
            });
        }

        /// <summary>
        /// InitializeComponent wires this to button_GenWarn even though the names differ. It logs
        /// TST_W_0002.
        /// </summary>
        private void button_GetWarn_Click(object sender, EventArgs e)
        {
            int repeatCount = (int)nud_InternalLogGen.Value;
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    InternalLog.InitializeLoggersThreadStatus(null, true, "debug-user", "debug-server", "debug-serverType", 0L,
                        new UnitOfWorkFactory(iso => new NullUnitOfWork()));
                    InternalLog.GetLogger().LogMessage(MessageID.TST_W_0002, new object[] { "test", "test warn" });
                });
            });
        }

        /// <summary>
        /// The error, warn and fatal handlers differ from button_GenInfo_Click only in the message
        /// ID and the second argument.
        /// </summary>
        private void button_GenError_Click(object sender, EventArgs e)
        {
            int repeatCount = (int)nud_InternalLogGen.Value;
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    InternalLog.InitializeLoggersThreadStatus(null, true, "debug-user", "debug-server", "debug-serverType", 0L,
                        new UnitOfWorkFactory(iso => new NullUnitOfWork()));
                    InternalLog.GetLogger().LogMessage(MessageID.TST_E_0003, new object[] { "test", "test error" });
                });
            });
        }

        private void button_GenFatal_Click(object sender, EventArgs e)
        {
            int repeatCount = (int)nud_InternalLogGen.Value;
            Task.Factory.StartNew(() =>
            {
                repeatCount.Times(() =>
                {
                    InternalLog.InitializeLoggersThreadStatus(null, true, "debug-user", "debug-server", "debug-serverType", 0L,
                        new UnitOfWorkFactory(iso => new NullUnitOfWork()));
                    InternalLog.GetLogger().LogMessage(MessageID.TST_F_0004, new object[] { "test", "test fatal" });
                });
            });
        }

        /// <summary>
        /// Once this completes, isFinalized is true and the listener is removed. The timer keeps
        /// ticking on a queue that no longer fills, and closing the window later skips TearDown.
        /// </summary>
        private void button_TearDown_Click(object sender, EventArgs e)
        {
            StopService(() => { });
        }

        /// <summary>
        /// Several click handlers below have empty bodies. Their buttons are wired in
        /// InitializeComponent but do nothing when clicked.
        /// </summary>
        private void button_ExecuteTask_Click(object sender, EventArgs e)
        {
        }

        private void button_StopTask_Click(object sender, EventArgs e)
        {
        }

        private void button_DisableTask_Click(object sender, EventArgs e)
        {
        }

        private void button_AgetnApiEcho_Click(object sender, EventArgs e)
        {
        }

        private void button_AgentApiException_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// e.LinkText is the link text the rich text box detected. Process.Start hands it to the
        /// shell, which opens it with the associated program.
        /// </summary>
        private void rtext_LogOutput_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            Process.Start(e.LinkText);
        }

        private void button_GCCollect_Click(object sender, EventArgs e)
        {
            // Forces a blocking collection of all generations on the UI thread.
            GC.Collect();
        }

        /// <summary>
        /// Encrypt and Decrypt write their results into the opposite box. Any exception from
        /// EncryptUtil reaches the UI message loop.
        /// </summary>
        private void button_EncryptString_Click(object sender, EventArgs e)
        {
            text_Encrypted.Text = EncryptUtil.Encrypt(text_Plain.Text);
        }

        private void button_DecryptString_Click(object sender, EventArgs e)
        {
            text_Plain.Text = EncryptUtil.Decrypt(text_Encrypted.Text);
        }

        private void button_ViewAllSystemLog_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on both transitions, so Off reaches the Pause branch. Checked is set before this
        /// handler is attached, so nothing is sent to the dog house at startup.
        /// </summary>
        private void radio_WachDogOn_CheckedChanged(object sender, EventArgs e)
        {
            if (radio_WatchDogOn.Checked)
            {
                syslogEngine.DogHouse.Resume();
                return;
            }
            syslogEngine.DogHouse.Pause();
        }

        private void check_LogLevel_CheckedChanged(object sender, EventArgs e)
        {
            // Always pushes all six flags together, in the order F, E, W, I, D, T, so the logger
            // state matches every checkbox and not only the one that changed.
            InternalLog.UpdateDebugLoggerStatus(check_LvF.Checked, check_LvE.Checked, check_LvW.Checked, check_LvI.Checked, check_LvD.Checked, check_LvT.Checked);
        }

        /// <summary>
        /// The faulted task is never observed. The three-second sleep, which blocks the UI, gives
        /// it time to fault. Collecting and waiting for finalizers then finalizes the task, which
        /// raises TaskScheduler.UnobservedTaskException.
        /// </summary>
        private void button_TaskEx_Click(object sender, EventArgs e)
        {
            // The task is discarded, so nothing ever waits on it or reads its Exception.
            Task.Factory.StartNew(() =>
            {
                throw new Exception("sample task ex");
            });
            Thread.Sleep(3000);
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        private void button_ThreadEx_Click(object sender, EventArgs e)
        {
            // An exception on a raw thread bypasses the Windows Forms loop and reaches
            // AppDomain.UnhandledException.
            var thread = new Thread(() =>
            {
                throw new Exception("sample thread ex");
            });
            // Start returns at once, so this handler itself completes normally. By default the
            // runtime ends the process after the unhandled exception is reported.
            thread.Start();
        }

        private void button_MainThreadEx_Click(object sender, EventArgs e)
        {
            // The exception is thrown inside a UI event handler, so it travels through the Windows
            // Forms message loop's exception handling.
            throw new Exception("sample main thread ex");
        }

        /// <summary>
        /// Both text boxes are read on the UI thread, and only the parsed values are handed to the
        /// pool task.
        /// </summary>
        private void button_GenerateMessageID_Click(object sender, EventArgs e)
        {
            MessageID id;
            string[] args;
            // Enum.TryParse accepts a member name or a numeric string. Any other text returns
            // without logging anything.
            if (!Enum.TryParse(text_GenMessageID.Text, out id))
            {
                return;
            }
            string argsText = text_GenMessageArgs.Text;
            if (string.IsNullOrWhiteSpace(argsText))
            {
                args = new string[0];
            }
            else
            {
                // Each argument is trimmed, and empty parts are kept. For example, "a, ,b" becomes
                // the three arguments "a", "" and "b". Blank or whitespace-only text gives no
                // arguments.
                args = argsText.Split(',').Select(s => s.Trim()).ToArray();
            }
            Task.Factory.StartNew(() =>
            {
                // Like the other message-ID handlers, this sets the logger thread state on
                // whichever pool thread runs the task before logging.
                InternalLog.InitializeLoggersThreadStatus(null, true, "debug-user", "debug-server", "debug-serverType", 0L,
                    new UnitOfWorkFactory(iso => new NullUnitOfWork()));
                // Array covariance lets the string array be passed as object[] without copying.
                object[] messageArgs = args;
                InternalLog.GetLogger().LogMessage(id, messageArgs);
            });
        }

        private void button_DogRun_Click(object sender, EventArgs e)
        {
            // SelectedValue is the Key that InitializeCombo bound, which is the watch dog object
            // itself.
            var wd = (SystemWatchDog)combo_WatchDogs.SelectedValue;
            // Execute runs on the pool so the window keeps responding while it runs.
            Task.Run(() => wd.Execute());
        }

        /// <summary>
        /// Checked is set before this handler is attached, so it first runs when the user changes
        /// the box.
        /// </summary>
        private void check_WrapLogLines_CheckedChanged(object sender, EventArgs e)
        {
            // Changing wrap reflows the text, so the caret is moved to the end and the box scrolls
            // back to the tail.
            rtext_LogOutput.WordWrap = check_WrapLogLines.Checked;
            rtext_LogOutput.SelectionStart = rtext_LogOutput.TextLength;
            rtext_LogOutput.ScrollToCaret();
        }

        private string CreateStatusLine(ServerStatus ss)
        {
            // With no next run time the line ends in "Next:(none)]". Otherwise the value's
            // DateTime.ToString output in the current culture is used.
            return string.Format("{0} ({1}) [Status:{2}, Next:{3}]",
                ss.ServerType, ss.ServerName, ss.CurrentRunStatus,
                ss.NextRunTime.HasValue ? ss.NextRunTime.ToString() : "(none)");
        }

        private void button_Reload_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter fires each time focus moves into the Status page. Only the first visit flips the
        /// flag, and later visits do nothing.
        /// </summary>
        private void tabPage_Status_Enter(object sender, EventArgs e)
        {
            if (!taskListLoaded)
            {
                taskListLoaded = true;
            }
        }

        /// <summary>
        /// AppData.Root is read from the engine at the moment of the click.
        /// </summary>
        private void button_ExploreToAppData_Click(object sender, EventArgs e)
        {
            // Passing a folder path to Process.Start opens that folder in the Windows shell.
            Process.Start(syslogEngine.AppData.Root);
        }

        private void check_ShowHelp_CheckedChanged(object sender, EventArgs e)
        {
            // Tooltips start inactive because the designer sets Active to false, so help appears
            // only while this box is checked.
            toolTip_DebugForm.Active = check_ShowHelp.Checked;
        }

        /// <summary>
        /// Load runs before Shown, so the level flags reach the logger before Setup starts.
        /// </summary>
        private void AceDebugForm_Load(object sender, EventArgs e)
        {
            // Applies the designer's initial checkbox states to the logger before the user changes
            // any of them. With those states Trace is off and the other five levels are on.
            check_LogLevel_CheckedChanged(sender, e);
        }

        /// <summary>
        /// Releases components only when disposing is true, which means an explicit Dispose call
        /// rather than a finalizer. The trace timer and listener are not touched here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets layout and text from resources, wires every handler and sets the default states.
        /// Each Checked default is set before its CheckedChanged handler is attached, so no handler
        /// fires during construction. The repeat counter allows 0 to 99999 and starts at 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SyslogEngineHostDebugForm));
            this.rtext_LogOutput = new RichTextBox();
            this.button_ClearLog = new Button();
            this.panel_LogOutputOnOff = new Panel();
            this.radio_LogOutputOff = new RadioButton();
            this.radio_LogOutputOn = new RadioButton();
            this.label_LogOutput = new Label();
            this.button_GenError = new Button();
            this.tab_Debug = new TabControl();
            this.tabPage_General = new TabPage();
            this.group_InternalLog = new GroupBox();
            this.button_GenInfoStr = new Button();
            this.button_GenFatal = new Button();
            this.button_GenDebug = new Button();
            this.button_GenTrace = new Button();
            this.button_GenWarn = new Button();
            this.button_GenInfo = new Button();
            this.nud_InternalLogGen = new NumericUpDown();
            this.label_GenInternalLog = new Label();
            this.group_Ace = new GroupBox();
            this.button_ExploreToAppData = new Button();
            this.button_TearDown = new Button();
            this.group_WatchDog = new GroupBox();
            this.label_WatchDogEnabled = new Label();
            this.button_DogRun = new Button();
            this.combo_WatchDogs = new ComboBox();
            this.panel_WatchDogOnOff = new Panel();
            this.radio_WatchDogOff = new RadioButton();
            this.radio_WatchDogOn = new RadioButton();
            this.tabPage_Status = new TabPage();
            this.group_SystemLog = new GroupBox();
            this.label_GenMessageArgs = new Label();
            this.text_GenMessageArgs = new TextBox();
            this.label_GenMessageID = new Label();
            this.text_GenMessageID = new TextBox();
            this.button_GenMessage = new Button();
            this.button_ViewAllSystemLog = new Button();
            this.group_Status = new GroupBox();
            this.label_TaskOperation = new Label();
            this.button_Reload = new Button();
            this.label_TargetTask = new Label();
            this.combo_TaskList = new ComboBox();
            this.button_DisableTask = new Button();
            this.button_StopTask = new Button();
            this.button_RunTask = new Button();
            this.tabPage_AgentApi = new TabPage();
            this.button_AgentApiException = new Button();
            this.button_AgetnApiEcho = new Button();
            this.label_AgentServerPassword = new Label();
            this.text_AgentServerPassword = new TextBox();
            this.label_AgentServerUser = new Label();
            this.text_AgentServerUser = new TextBox();
            this.label_AgentServer = new Label();
            this.text_AgentServer = new TextBox();
            this.tabPage_Poc = new TabPage();
            this.group_PwdEnc = new GroupBox();
            this.text_Plain = new TextBox();
            this.button_EncryptString = new Button();
            this.text_Encrypted = new TextBox();
            this.button_DecryptString = new Button();
            this.group_Exception = new GroupBox();
            this.button_MainThreadEx = new Button();
            this.button_ThreadEx = new Button();
            this.button_TaskEx = new Button();
            this.button_GCCollect = new Button();
            this.label_LogLevel = new Label();
            this.panel_LogLevel = new Panel();
            this.check_LvT = new CheckBox();
            this.check_LvD = new CheckBox();
            this.check_LvI = new CheckBox();
            this.check_LvW = new CheckBox();
            this.check_LvE = new CheckBox();
            this.check_LvF = new CheckBox();
            this.check_FollowTail = new CheckBox();
            this.check_WrapLogLines = new CheckBox();
            this.toolTip_DebugForm = new ToolTip(this.components);
            this.check_ShowHelp = new CheckBox();
            this.panel_LogOutputOnOff.SuspendLayout();
            this.tab_Debug.SuspendLayout();
            this.tabPage_General.SuspendLayout();
            this.group_InternalLog.SuspendLayout();
            ((ISupportInitialize)this.nud_InternalLogGen).BeginInit();
            this.group_Ace.SuspendLayout();
            this.group_WatchDog.SuspendLayout();
            this.panel_WatchDogOnOff.SuspendLayout();
            this.tabPage_Status.SuspendLayout();
            this.group_SystemLog.SuspendLayout();
            this.group_Status.SuspendLayout();
            this.tabPage_AgentApi.SuspendLayout();
            this.tabPage_Poc.SuspendLayout();
            this.group_PwdEnc.SuspendLayout();
            this.group_Exception.SuspendLayout();
            this.panel_LogLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtext_LogOutput
            // 
            resources.ApplyResources(this.rtext_LogOutput, "rtext_LogOutput");
            this.rtext_LogOutput.Name = "rtext_LogOutput";
            this.toolTip_DebugForm.SetToolTip(this.rtext_LogOutput, resources.GetString("rtext_LogOutput.ToolTip"));
            this.rtext_LogOutput.LinkClicked += new LinkClickedEventHandler(this.rtext_LogOutput_LinkClicked);
            // 
            // button_ClearLog
            // 
            resources.ApplyResources(this.button_ClearLog, "button_ClearLog");
            this.button_ClearLog.Name = "button_ClearLog";
            this.toolTip_DebugForm.SetToolTip(this.button_ClearLog, resources.GetString("button_ClearLog.ToolTip"));
            this.button_ClearLog.UseVisualStyleBackColor = true;
            this.button_ClearLog.Click += new EventHandler(this.button_ClearLog_Click);
            // 
            // panel_LogOutputOnOff
            // 
            this.panel_LogOutputOnOff.Controls.Add(this.radio_LogOutputOff);
            this.panel_LogOutputOnOff.Controls.Add(this.radio_LogOutputOn);
            resources.ApplyResources(this.panel_LogOutputOnOff, "panel_LogOutputOnOff");
            this.panel_LogOutputOnOff.Name = "panel_LogOutputOnOff";
            // 
            // radio_LogOutputOff
            // 
            resources.ApplyResources(this.radio_LogOutputOff, "radio_LogOutputOff");
            this.radio_LogOutputOff.Name = "radio_LogOutputOff";
            this.toolTip_DebugForm.SetToolTip(this.radio_LogOutputOff, resources.GetString("radio_LogOutputOff.ToolTip"));
            this.radio_LogOutputOff.UseVisualStyleBackColor = true;
            // 
            // radio_LogOutputOn
            // 
            resources.ApplyResources(this.radio_LogOutputOn, "radio_LogOutputOn");
            this.radio_LogOutputOn.Checked = true;
            this.radio_LogOutputOn.Name = "radio_LogOutputOn";
            this.radio_LogOutputOn.TabStop = true;
            this.toolTip_DebugForm.SetToolTip(this.radio_LogOutputOn, resources.GetString("radio_LogOutputOn.ToolTip"));
            this.radio_LogOutputOn.UseVisualStyleBackColor = true;
            this.radio_LogOutputOn.CheckedChanged += new EventHandler(this.radio_LogOutputOn_CheckedChanged);
            // 
            // label_LogOutput
            // 
            resources.ApplyResources(this.label_LogOutput, "label_LogOutput");
            this.label_LogOutput.Name = "label_LogOutput";
            this.toolTip_DebugForm.SetToolTip(this.label_LogOutput, resources.GetString("label_LogOutput.ToolTip"));
            // 
            // button_GenError
            // 
            resources.ApplyResources(this.button_GenError, "button_GenError");
            this.button_GenError.Name = "button_GenError";
            this.button_GenError.UseVisualStyleBackColor = true;
            this.button_GenError.Click += new EventHandler(this.button_GenError_Click);
            // 
            // tab_Debug
            // 
            resources.ApplyResources(this.tab_Debug, "tab_Debug");
            this.tab_Debug.Controls.Add(this.tabPage_General);
            this.tab_Debug.Controls.Add(this.tabPage_Status);
            this.tab_Debug.Controls.Add(this.tabPage_AgentApi);
            this.tab_Debug.Controls.Add(this.tabPage_Poc);
            this.tab_Debug.Name = "tab_Debug";
            this.tab_Debug.SelectedIndex = 0;
            // 
            // tabPage_General
            // 
            this.tabPage_General.Controls.Add(this.group_InternalLog);
            this.tabPage_General.Controls.Add(this.group_Ace);
            this.tabPage_General.Controls.Add(this.group_WatchDog);
            resources.ApplyResources(this.tabPage_General, "tabPage_General");
            this.tabPage_General.Name = "tabPage_General";
            this.tabPage_General.UseVisualStyleBackColor = true;
            // 
            // group_InternalLog
            // 
            this.group_InternalLog.Controls.Add(this.button_GenInfoStr);
            this.group_InternalLog.Controls.Add(this.button_GenFatal);
            this.group_InternalLog.Controls.Add(this.button_GenDebug);
            this.group_InternalLog.Controls.Add(this.button_GenTrace);
            this.group_InternalLog.Controls.Add(this.button_GenWarn);
            this.group_InternalLog.Controls.Add(this.button_GenInfo);
            this.group_InternalLog.Controls.Add(this.nud_InternalLogGen);
            this.group_InternalLog.Controls.Add(this.label_GenInternalLog);
            this.group_InternalLog.Controls.Add(this.button_GenError);
            resources.ApplyResources(this.group_InternalLog, "group_InternalLog");
            this.group_InternalLog.Name = "group_InternalLog";
            this.group_InternalLog.TabStop = false;
            // 
            // button_GenInfoStr
            // 
            resources.ApplyResources(this.button_GenInfoStr, "button_GenInfoStr");
            this.button_GenInfoStr.Name = "button_GenInfoStr";
            this.button_GenInfoStr.UseVisualStyleBackColor = true;
            this.button_GenInfoStr.Click += new EventHandler(this.button_GenInfoStr_Click);
            // 
            // button_GenFatal
            // 
            resources.ApplyResources(this.button_GenFatal, "button_GenFatal");
            this.button_GenFatal.Name = "button_GenFatal";
            this.button_GenFatal.UseVisualStyleBackColor = true;
            this.button_GenFatal.Click += new EventHandler(this.button_GenFatal_Click);
            // 
            // button_GenDebug
            // 
            resources.ApplyResources(this.button_GenDebug, "button_GenDebug");
            this.button_GenDebug.Name = "button_GenDebug";
            this.button_GenDebug.UseVisualStyleBackColor = true;
            this.button_GenDebug.Click += new EventHandler(this.button_GenDebug_Click);
            // 
            // button_GenTrace
            // 
            resources.ApplyResources(this.button_GenTrace, "button_GenTrace");
            this.button_GenTrace.Name = "button_GenTrace";
            this.button_GenTrace.UseVisualStyleBackColor = true;
            this.button_GenTrace.Click += new EventHandler(this.button_GenTrace_Click);
            // 
            // button_GenWarn
            // 
            resources.ApplyResources(this.button_GenWarn, "button_GenWarn");
            this.button_GenWarn.Name = "button_GenWarn";
            this.button_GenWarn.UseVisualStyleBackColor = true;
            this.button_GenWarn.Click += new EventHandler(this.button_GetWarn_Click);
            // 
            // button_GenInfo
            // 
            resources.ApplyResources(this.button_GenInfo, "button_GenInfo");
            this.button_GenInfo.Name = "button_GenInfo";
            this.button_GenInfo.UseVisualStyleBackColor = true;
            this.button_GenInfo.Click += new EventHandler(this.button_GenInfo_Click);
            // 
            // nud_InternalLogGen
            // 
            resources.ApplyResources(this.nud_InternalLogGen, "nud_InternalLogGen");
            this.nud_InternalLogGen.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.nud_InternalLogGen.Name = "nud_InternalLogGen";
            this.nud_InternalLogGen.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_GenInternalLog
            // 
            resources.ApplyResources(this.label_GenInternalLog, "label_GenInternalLog");
            this.label_GenInternalLog.Name = "label_GenInternalLog";
            this.toolTip_DebugForm.SetToolTip(this.label_GenInternalLog, resources.GetString("label_GenInternalLog.ToolTip"));
            // 
            // group_Ace
            // 
            this.group_Ace.Controls.Add(this.button_ExploreToAppData);
            this.group_Ace.Controls.Add(this.button_TearDown);
            resources.ApplyResources(this.group_Ace, "group_Ace");
            this.group_Ace.Name = "group_Ace";
            this.group_Ace.TabStop = false;
            // 
            // button_ExploreToAppData
            // 
            resources.ApplyResources(this.button_ExploreToAppData, "button_ExploreToAppData");
            this.button_ExploreToAppData.Name = "button_ExploreToAppData";
            this.toolTip_DebugForm.SetToolTip(this.button_ExploreToAppData, resources.GetString("button_ExploreToAppData.ToolTip"));
            this.button_ExploreToAppData.UseVisualStyleBackColor = true;
            this.button_ExploreToAppData.Click += new EventHandler(this.button_ExploreToAppData_Click);
            // 
            // button_TearDown
            // 
            resources.ApplyResources(this.button_TearDown, "button_TearDown");
            this.button_TearDown.Name = "button_TearDown";
            this.toolTip_DebugForm.SetToolTip(this.button_TearDown, resources.GetString("button_TearDown.ToolTip"));
            this.button_TearDown.UseVisualStyleBackColor = true;
            this.button_TearDown.Click += new EventHandler(this.button_TearDown_Click);
            // 
            // group_WatchDog
            // 
            this.group_WatchDog.Controls.Add(this.label_WatchDogEnabled);
            this.group_WatchDog.Controls.Add(this.button_DogRun);
            this.group_WatchDog.Controls.Add(this.combo_WatchDogs);
            this.group_WatchDog.Controls.Add(this.panel_WatchDogOnOff);
            resources.ApplyResources(this.group_WatchDog, "group_WatchDog");
            this.group_WatchDog.Name = "group_WatchDog";
            this.group_WatchDog.TabStop = false;
            // 
            // label_WatchDogEnabled
            // 
            resources.ApplyResources(this.label_WatchDogEnabled, "label_WatchDogEnabled");
            this.label_WatchDogEnabled.Name = "label_WatchDogEnabled";
            this.toolTip_DebugForm.SetToolTip(this.label_WatchDogEnabled, resources.GetString("label_WatchDogEnabled.ToolTip"));
            // 
            // button_DogRun
            // 
            resources.ApplyResources(this.button_DogRun, "button_DogRun");
            this.button_DogRun.Name = "button_DogRun";
            this.toolTip_DebugForm.SetToolTip(this.button_DogRun, resources.GetString("button_DogRun.ToolTip"));
            this.button_DogRun.UseVisualStyleBackColor = true;
            this.button_DogRun.Click += new EventHandler(this.button_DogRun_Click);
            // 
            // combo_WatchDogs
            // 
            this.combo_WatchDogs.FormattingEnabled = true;
            resources.ApplyResources(this.combo_WatchDogs, "combo_WatchDogs");
            this.combo_WatchDogs.Name = "combo_WatchDogs";
            this.toolTip_DebugForm.SetToolTip(this.combo_WatchDogs, resources.GetString("combo_WatchDogs.ToolTip"));
            // 
            // panel_WatchDogOnOff
            // 
            this.panel_WatchDogOnOff.Controls.Add(this.radio_WatchDogOff);
            this.panel_WatchDogOnOff.Controls.Add(this.radio_WatchDogOn);
            resources.ApplyResources(this.panel_WatchDogOnOff, "panel_WatchDogOnOff");
            this.panel_WatchDogOnOff.Name = "panel_WatchDogOnOff";
            // 
            // radio_WatchDogOff
            // 
            resources.ApplyResources(this.radio_WatchDogOff, "radio_WatchDogOff");
            this.radio_WatchDogOff.Name = "radio_WatchDogOff";
            this.toolTip_DebugForm.SetToolTip(this.radio_WatchDogOff, resources.GetString("radio_WatchDogOff.ToolTip"));
            this.radio_WatchDogOff.UseVisualStyleBackColor = true;
            // 
            // radio_WatchDogOn
            // 
            resources.ApplyResources(this.radio_WatchDogOn, "radio_WatchDogOn");
            this.radio_WatchDogOn.Checked = true;
            this.radio_WatchDogOn.Name = "radio_WatchDogOn";
            this.radio_WatchDogOn.TabStop = true;
            this.toolTip_DebugForm.SetToolTip(this.radio_WatchDogOn, resources.GetString("radio_WatchDogOn.ToolTip"));
            this.radio_WatchDogOn.UseVisualStyleBackColor = true;
            this.radio_WatchDogOn.CheckedChanged += new EventHandler(this.radio_WachDogOn_CheckedChanged);
            // 
            // tabPage_Status
            // 
            this.tabPage_Status.Controls.Add(this.group_SystemLog);
            this.tabPage_Status.Controls.Add(this.group_Status);
            resources.ApplyResources(this.tabPage_Status, "tabPage_Status");
            this.tabPage_Status.Name = "tabPage_Status";
            this.tabPage_Status.UseVisualStyleBackColor = true;
            this.tabPage_Status.Enter += new EventHandler(this.tabPage_Status_Enter);
            // 
            // group_SystemLog
            // 
            this.group_SystemLog.Controls.Add(this.label_GenMessageArgs);
            this.group_SystemLog.Controls.Add(this.text_GenMessageArgs);
            this.group_SystemLog.Controls.Add(this.label_GenMessageID);
            this.group_SystemLog.Controls.Add(this.text_GenMessageID);
            this.group_SystemLog.Controls.Add(this.button_GenMessage);
            this.group_SystemLog.Controls.Add(this.button_ViewAllSystemLog);
            resources.ApplyResources(this.group_SystemLog, "group_SystemLog");
            this.group_SystemLog.Name = "group_SystemLog";
            this.group_SystemLog.TabStop = false;
            // 
            // label_GenMessageArgs
            // 
            resources.ApplyResources(this.label_GenMessageArgs, "label_GenMessageArgs");
            this.label_GenMessageArgs.Name = "label_GenMessageArgs";
            // 
            // text_GenMessageArgs
            // 
            resources.ApplyResources(this.text_GenMessageArgs, "text_GenMessageArgs");
            this.text_GenMessageArgs.Name = "text_GenMessageArgs";
            // 
            // label_GenMessageID
            // 
            resources.ApplyResources(this.label_GenMessageID, "label_GenMessageID");
            this.label_GenMessageID.Name = "label_GenMessageID";
            // 
            // text_GenMessageID
            // 
            resources.ApplyResources(this.text_GenMessageID, "text_GenMessageID");
            this.text_GenMessageID.Name = "text_GenMessageID";
            // 
            // button_GenMessage
            // 
            resources.ApplyResources(this.button_GenMessage, "button_GenMessage");
            this.button_GenMessage.Name = "button_GenMessage";
            this.toolTip_DebugForm.SetToolTip(this.button_GenMessage, resources.GetString("button_GenMessage.ToolTip"));
            this.button_GenMessage.UseVisualStyleBackColor = true;
            this.button_GenMessage.Click += new EventHandler(this.button_GenerateMessageID_Click);
            // 
            // button_ViewAllSystemLog
            // 
            resources.ApplyResources(this.button_ViewAllSystemLog, "button_ViewAllSystemLog");
            this.button_ViewAllSystemLog.Name = "button_ViewAllSystemLog";
            this.toolTip_DebugForm.SetToolTip(this.button_ViewAllSystemLog, resources.GetString("button_ViewAllSystemLog.ToolTip"));
            this.button_ViewAllSystemLog.UseVisualStyleBackColor = true;
            this.button_ViewAllSystemLog.Click += new EventHandler(this.button_ViewAllSystemLog_Click);
            // 
            // group_Status
            // 
            this.group_Status.Controls.Add(this.label_TaskOperation);
            this.group_Status.Controls.Add(this.button_Reload);
            this.group_Status.Controls.Add(this.label_TargetTask);
            this.group_Status.Controls.Add(this.combo_TaskList);
            this.group_Status.Controls.Add(this.button_DisableTask);
            this.group_Status.Controls.Add(this.button_StopTask);
            this.group_Status.Controls.Add(this.button_RunTask);
            resources.ApplyResources(this.group_Status, "group_Status");
            this.group_Status.Name = "group_Status";
            this.group_Status.TabStop = false;
            // 
            // label_TaskOperation
            // 
            resources.ApplyResources(this.label_TaskOperation, "label_TaskOperation");
            this.label_TaskOperation.Name = "label_TaskOperation";
            // 
            // button_Reload
            // 
            resources.ApplyResources(this.button_Reload, "button_Reload");
            this.button_Reload.Name = "button_Reload";
            this.toolTip_DebugForm.SetToolTip(this.button_Reload, resources.GetString("button_Reload.ToolTip"));
            this.button_Reload.UseVisualStyleBackColor = true;
            this.button_Reload.Click += new EventHandler(this.button_Reload_Click);
            // 
            // label_TargetTask
            // 
            resources.ApplyResources(this.label_TargetTask, "label_TargetTask");
            this.label_TargetTask.Name = "label_TargetTask";
            // 
            // combo_TaskList
            // 
            this.combo_TaskList.FormattingEnabled = true;
            resources.ApplyResources(this.combo_TaskList, "combo_TaskList");
            this.combo_TaskList.Name = "combo_TaskList";
            this.toolTip_DebugForm.SetToolTip(this.combo_TaskList, resources.GetString("combo_TaskList.ToolTip"));
            // 
            // button_DisableTask
            // 
            resources.ApplyResources(this.button_DisableTask, "button_DisableTask");
            this.button_DisableTask.Name = "button_DisableTask";
            this.toolTip_DebugForm.SetToolTip(this.button_DisableTask, resources.GetString("button_DisableTask.ToolTip"));
            this.button_DisableTask.UseVisualStyleBackColor = true;
            this.button_DisableTask.Click += new EventHandler(this.button_DisableTask_Click);
            // 
            // button_StopTask
            // 
            resources.ApplyResources(this.button_StopTask, "button_StopTask");
            this.button_StopTask.Name = "button_StopTask";
            this.toolTip_DebugForm.SetToolTip(this.button_StopTask, resources.GetString("button_StopTask.ToolTip"));
            this.button_StopTask.UseVisualStyleBackColor = true;
            this.button_StopTask.Click += new EventHandler(this.button_StopTask_Click);
            // 
            // button_RunTask
            // 
            resources.ApplyResources(this.button_RunTask, "button_RunTask");
            this.button_RunTask.Name = "button_RunTask";
            this.toolTip_DebugForm.SetToolTip(this.button_RunTask, resources.GetString("button_RunTask.ToolTip"));
            this.button_RunTask.UseVisualStyleBackColor = true;
            this.button_RunTask.Click += new EventHandler(this.button_ExecuteTask_Click);
            // 
            // tabPage_AgentApi
            // 
            this.tabPage_AgentApi.Controls.Add(this.button_AgentApiException);
            this.tabPage_AgentApi.Controls.Add(this.button_AgetnApiEcho);
            this.tabPage_AgentApi.Controls.Add(this.label_AgentServerPassword);
            this.tabPage_AgentApi.Controls.Add(this.text_AgentServerPassword);
            this.tabPage_AgentApi.Controls.Add(this.label_AgentServerUser);
            this.tabPage_AgentApi.Controls.Add(this.text_AgentServerUser);
            this.tabPage_AgentApi.Controls.Add(this.label_AgentServer);
            this.tabPage_AgentApi.Controls.Add(this.text_AgentServer);
            resources.ApplyResources(this.tabPage_AgentApi, "tabPage_AgentApi");
            this.tabPage_AgentApi.Name = "tabPage_AgentApi";
            this.tabPage_AgentApi.UseVisualStyleBackColor = true;
            // 
            // button_AgentApiException
            // 
            resources.ApplyResources(this.button_AgentApiException, "button_AgentApiException");
            this.button_AgentApiException.Name = "button_AgentApiException";
            this.toolTip_DebugForm.SetToolTip(this.button_AgentApiException, resources.GetString("button_AgentApiException.ToolTip"));
            this.button_AgentApiException.UseVisualStyleBackColor = true;
            this.button_AgentApiException.Click += new EventHandler(this.button_AgentApiException_Click);
            // 
            // button_AgetnApiEcho
            // 
            resources.ApplyResources(this.button_AgetnApiEcho, "button_AgetnApiEcho");
            this.button_AgetnApiEcho.Name = "button_AgetnApiEcho";
            this.toolTip_DebugForm.SetToolTip(this.button_AgetnApiEcho, resources.GetString("button_AgetnApiEcho.ToolTip"));
            this.button_AgetnApiEcho.UseVisualStyleBackColor = true;
            this.button_AgetnApiEcho.Click += new EventHandler(this.button_AgetnApiEcho_Click);
            // 
            // label_AgentServerPassword
            // 
            resources.ApplyResources(this.label_AgentServerPassword, "label_AgentServerPassword");
            this.label_AgentServerPassword.Name = "label_AgentServerPassword";
            // 
            // text_AgentServerPassword
            // 
            resources.ApplyResources(this.text_AgentServerPassword, "text_AgentServerPassword");
            this.text_AgentServerPassword.Name = "text_AgentServerPassword";
            // 
            // label_AgentServerUser
            // 
            resources.ApplyResources(this.label_AgentServerUser, "label_AgentServerUser");
            this.label_AgentServerUser.Name = "label_AgentServerUser";
            // 
            // text_AgentServerUser
            // 
            resources.ApplyResources(this.text_AgentServerUser, "text_AgentServerUser");
            this.text_AgentServerUser.Name = "text_AgentServerUser";
            // 
            // label_AgentServer
            // 
            resources.ApplyResources(this.label_AgentServer, "label_AgentServer");
            this.label_AgentServer.Name = "label_AgentServer";
            // 
            // text_AgentServer
            // 
            resources.ApplyResources(this.text_AgentServer, "text_AgentServer");
            this.text_AgentServer.Name = "text_AgentServer";
            // 
            // tabPage_Poc
            // 
            this.tabPage_Poc.Controls.Add(this.group_PwdEnc);
            this.tabPage_Poc.Controls.Add(this.group_Exception);
            this.tabPage_Poc.Controls.Add(this.button_GCCollect);
            resources.ApplyResources(this.tabPage_Poc, "tabPage_Poc");
            this.tabPage_Poc.Name = "tabPage_Poc";
            this.tabPage_Poc.UseVisualStyleBackColor = true;
            // 
            // group_PwdEnc
            // 
            this.group_PwdEnc.Controls.Add(this.text_Plain);
            this.group_PwdEnc.Controls.Add(this.button_EncryptString);
            this.group_PwdEnc.Controls.Add(this.text_Encrypted);
            this.group_PwdEnc.Controls.Add(this.button_DecryptString);
            resources.ApplyResources(this.group_PwdEnc, "group_PwdEnc");
            this.group_PwdEnc.Name = "group_PwdEnc";
            this.group_PwdEnc.TabStop = false;
            // 
            // text_Plain
            // 
            resources.ApplyResources(this.text_Plain, "text_Plain");
            this.text_Plain.Name = "text_Plain";
            // 
            // button_EncryptString
            // 
            resources.ApplyResources(this.button_EncryptString, "button_EncryptString");
            this.button_EncryptString.Name = "button_EncryptString";
            this.toolTip_DebugForm.SetToolTip(this.button_EncryptString, resources.GetString("button_EncryptString.ToolTip"));
            this.button_EncryptString.UseVisualStyleBackColor = true;
            this.button_EncryptString.Click += new EventHandler(this.button_EncryptString_Click);
            // 
            // text_Encrypted
            // 
            resources.ApplyResources(this.text_Encrypted, "text_Encrypted");
            this.text_Encrypted.Name = "text_Encrypted";
            // 
            // button_DecryptString
            // 
            resources.ApplyResources(this.button_DecryptString, "button_DecryptString");
            this.button_DecryptString.Name = "button_DecryptString";
            this.toolTip_DebugForm.SetToolTip(this.button_DecryptString, resources.GetString("button_DecryptString.ToolTip"));
            this.button_DecryptString.UseVisualStyleBackColor = true;
            this.button_DecryptString.Click += new EventHandler(this.button_DecryptString_Click);
            // 
            // group_Exception
            // 
            this.group_Exception.Controls.Add(this.button_MainThreadEx);
            this.group_Exception.Controls.Add(this.button_ThreadEx);
            this.group_Exception.Controls.Add(this.button_TaskEx);
            resources.ApplyResources(this.group_Exception, "group_Exception");
            this.group_Exception.Name = "group_Exception";
            this.group_Exception.TabStop = false;
            // 
            // button_MainThreadEx
            // 
            resources.ApplyResources(this.button_MainThreadEx, "button_MainThreadEx");
            this.button_MainThreadEx.Name = "button_MainThreadEx";
            this.toolTip_DebugForm.SetToolTip(this.button_MainThreadEx, resources.GetString("button_MainThreadEx.ToolTip"));
            this.button_MainThreadEx.UseVisualStyleBackColor = true;
            this.button_MainThreadEx.Click += new EventHandler(this.button_MainThreadEx_Click);
            // 
            // button_ThreadEx
            // 
            resources.ApplyResources(this.button_ThreadEx, "button_ThreadEx");
            this.button_ThreadEx.Name = "button_ThreadEx";
            this.toolTip_DebugForm.SetToolTip(this.button_ThreadEx, resources.GetString("button_ThreadEx.ToolTip"));
            this.button_ThreadEx.UseVisualStyleBackColor = true;
            this.button_ThreadEx.Click += new EventHandler(this.button_ThreadEx_Click);
            // 
            // button_TaskEx
            // 
            resources.ApplyResources(this.button_TaskEx, "button_TaskEx");
            this.button_TaskEx.Name = "button_TaskEx";
            this.toolTip_DebugForm.SetToolTip(this.button_TaskEx, resources.GetString("button_TaskEx.ToolTip"));
            this.button_TaskEx.UseVisualStyleBackColor = true;
            this.button_TaskEx.Click += new EventHandler(this.button_TaskEx_Click);
            // 
            // button_GCCollect
            // 
            resources.ApplyResources(this.button_GCCollect, "button_GCCollect");
            this.button_GCCollect.Name = "button_GCCollect";
            this.toolTip_DebugForm.SetToolTip(this.button_GCCollect, resources.GetString("button_GCCollect.ToolTip"));
            this.button_GCCollect.UseVisualStyleBackColor = true;
            this.button_GCCollect.Click += new EventHandler(this.button_GCCollect_Click);
            // 
            // label_LogLevel
            // 
            resources.ApplyResources(this.label_LogLevel, "label_LogLevel");
            this.label_LogLevel.Name = "label_LogLevel";
            this.toolTip_DebugForm.SetToolTip(this.label_LogLevel, resources.GetString("label_LogLevel.ToolTip"));
            // 
            // panel_LogLevel
            // 
            this.panel_LogLevel.Controls.Add(this.check_LvT);
            this.panel_LogLevel.Controls.Add(this.check_LvD);
            this.panel_LogLevel.Controls.Add(this.check_LvI);
            this.panel_LogLevel.Controls.Add(this.check_LvW);
            this.panel_LogLevel.Controls.Add(this.check_LvE);
            this.panel_LogLevel.Controls.Add(this.check_LvF);
            resources.ApplyResources(this.panel_LogLevel, "panel_LogLevel");
            this.panel_LogLevel.Name = "panel_LogLevel";
            // 
            // check_LvT
            // 
            resources.ApplyResources(this.check_LvT, "check_LvT");
            this.check_LvT.Name = "check_LvT";
            this.check_LvT.UseVisualStyleBackColor = true;
            this.check_LvT.CheckedChanged += new EventHandler(this.check_LogLevel_CheckedChanged);
            // 
            // check_LvD
            // 
            resources.ApplyResources(this.check_LvD, "check_LvD");
            this.check_LvD.Checked = true;
            this.check_LvD.CheckState = CheckState.Checked;
            this.check_LvD.Name = "check_LvD";
            this.check_LvD.UseVisualStyleBackColor = true;
            this.check_LvD.CheckedChanged += new EventHandler(this.check_LogLevel_CheckedChanged);
            // 
            // check_LvI
            // 
            resources.ApplyResources(this.check_LvI, "check_LvI");
            this.check_LvI.Checked = true;
            this.check_LvI.CheckState = CheckState.Checked;
            this.check_LvI.Name = "check_LvI";
            this.check_LvI.UseVisualStyleBackColor = true;
            this.check_LvI.CheckedChanged += new EventHandler(this.check_LogLevel_CheckedChanged);
            // 
            // check_LvW
            // 
            resources.ApplyResources(this.check_LvW, "check_LvW");
            this.check_LvW.Checked = true;
            this.check_LvW.CheckState = CheckState.Checked;
            this.check_LvW.Name = "check_LvW";
            this.check_LvW.UseVisualStyleBackColor = true;
            this.check_LvW.CheckedChanged += new EventHandler(this.check_LogLevel_CheckedChanged);
            // 
            // check_LvE
            // 
            resources.ApplyResources(this.check_LvE, "check_LvE");
            this.check_LvE.Checked = true;
            this.check_LvE.CheckState = CheckState.Checked;
            this.check_LvE.Name = "check_LvE";
            this.check_LvE.UseVisualStyleBackColor = true;
            this.check_LvE.CheckedChanged += new EventHandler(this.check_LogLevel_CheckedChanged);
            // 
            // check_LvF
            // 
            resources.ApplyResources(this.check_LvF, "check_LvF");
            this.check_LvF.Checked = true;
            this.check_LvF.CheckState = CheckState.Checked;
            this.check_LvF.Name = "check_LvF";
            this.check_LvF.UseVisualStyleBackColor = true;
            this.check_LvF.CheckedChanged += new EventHandler(this.check_LogLevel_CheckedChanged);
            // 
            // check_FollowTail
            // 
            resources.ApplyResources(this.check_FollowTail, "check_FollowTail");
            this.check_FollowTail.Checked = true;
            this.check_FollowTail.CheckState = CheckState.Checked;
            this.check_FollowTail.Name = "check_FollowTail";
            this.toolTip_DebugForm.SetToolTip(this.check_FollowTail, resources.GetString("check_FollowTail.ToolTip"));
            this.check_FollowTail.UseVisualStyleBackColor = true;
            // 
            // check_WrapLogLines
            // 
            resources.ApplyResources(this.check_WrapLogLines, "check_WrapLogLines");
            this.check_WrapLogLines.Checked = true;
            this.check_WrapLogLines.CheckState = CheckState.Checked;
            this.check_WrapLogLines.Name = "check_WrapLogLines";
            this.toolTip_DebugForm.SetToolTip(this.check_WrapLogLines, resources.GetString("check_WrapLogLines.ToolTip"));
            this.check_WrapLogLines.UseVisualStyleBackColor = true;
            this.check_WrapLogLines.CheckedChanged += new EventHandler(this.check_WrapLogLines_CheckedChanged);
            // 
            // toolTip_DebugForm
            // 
            this.toolTip_DebugForm.Active = false;
            this.toolTip_DebugForm.AutoPopDelay = 32767;
            this.toolTip_DebugForm.InitialDelay = 100;
            this.toolTip_DebugForm.IsBalloon = true;
            this.toolTip_DebugForm.ReshowDelay = 100;
            // 
            // check_ShowHelp
            // 
            resources.ApplyResources(this.check_ShowHelp, "check_ShowHelp");
            this.check_ShowHelp.Name = "check_ShowHelp";
            this.toolTip_DebugForm.SetToolTip(this.check_ShowHelp, resources.GetString("check_ShowHelp.ToolTip"));
            this.check_ShowHelp.UseVisualStyleBackColor = true;
            this.check_ShowHelp.CheckedChanged += new EventHandler(this.check_ShowHelp_CheckedChanged);
            // 
            // SyslogEngineHostDebugForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.check_ShowHelp);
            this.Controls.Add(this.check_WrapLogLines);
            this.Controls.Add(this.check_FollowTail);
            this.Controls.Add(this.panel_LogLevel);
            this.Controls.Add(this.label_LogLevel);
            this.Controls.Add(this.tab_Debug);
            this.Controls.Add(this.label_LogOutput);
            this.Controls.Add(this.panel_LogOutputOnOff);
            this.Controls.Add(this.button_ClearLog);
            this.Controls.Add(this.rtext_LogOutput);
            this.Name = "SyslogEngineHostDebugForm";
            this.FormClosing += new FormClosingEventHandler(this.AceDebugForm_FormClosing);
            this.Load += new EventHandler(this.AceDebugForm_Load);
            this.Shown += new EventHandler(this.AceDebugForm_Shown);
            this.panel_LogOutputOnOff.ResumeLayout(false);
            this.panel_LogOutputOnOff.PerformLayout();
            this.tab_Debug.ResumeLayout(false);
            this.tabPage_General.ResumeLayout(false);
            this.group_InternalLog.ResumeLayout(false);
            this.group_InternalLog.PerformLayout();
            ((ISupportInitialize)this.nud_InternalLogGen).EndInit();
            this.group_Ace.ResumeLayout(false);
            this.group_WatchDog.ResumeLayout(false);
            this.group_WatchDog.PerformLayout();
            this.panel_WatchDogOnOff.ResumeLayout(false);
            this.panel_WatchDogOnOff.PerformLayout();
            this.tabPage_Status.ResumeLayout(false);
            this.group_SystemLog.ResumeLayout(false);
            this.group_SystemLog.PerformLayout();
            this.group_Status.ResumeLayout(false);
            this.group_Status.PerformLayout();
            this.tabPage_AgentApi.ResumeLayout(false);
            this.tabPage_AgentApi.PerformLayout();
            this.tabPage_Poc.ResumeLayout(false);
            this.group_PwdEnc.ResumeLayout(false);
            this.group_PwdEnc.PerformLayout();
            this.group_Exception.ResumeLayout(false);
            this.panel_LogLevel.ResumeLayout(false);
            this.panel_LogLevel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
