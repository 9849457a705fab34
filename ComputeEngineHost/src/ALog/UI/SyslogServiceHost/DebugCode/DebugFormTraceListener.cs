/*
 * Trace listener that forwards each message to a caller-supplied callback, prefixed with the local
 * time as HH:mm:ss. WriteLine appends a newline and goes through Write, so both paths get the
 * timestamp.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;


namespace ALog.UI.SyslogServiceHost.DebugCode
{
    internal class DebugFormTraceListener : TraceListener
    {
        private readonly Action<string> callbackWriter;

        public DebugFormTraceListener(string name, Action<string> writer)
            : base(name)
        {
            this.callbackWriter = writer;
        }

        public override void Write(string message)
        {
            // For example, "started" written at 14:05:09 becomes "14:05:09> started".
            this.callbackWriter(string.Format("{0:HH\\:mm\\:ss}> {1}", DateTime.Now, message));
        }

        public override void WriteLine(string message)
        {
            this.Write(message + Environment.NewLine);
        }
    }
}
