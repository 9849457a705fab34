/*
 * Describes an optional external command that a task runs before or after its main work, stored
 * with the task's configuration. When enabled, Execute hands the program, its arguments and a set
 * of callbacks to GeneralCustomProcess, which runs the command. The callbacks log a clean exit, a
 * non-zero exit with its code and the collected stderr, and each output line as it arrives.
 * Cancellation is checked through the task context passed in.
 */
using ALog.Domain.Common;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ALog.Domain.TaskFoundation
{
    [Serializable]
    [DataContract]
    public class CustomProcess
    {
        public CustomProcess()
        {
            // Disabled by default, so a new configuration runs no command.
            Enabled = false;
        }

        [DataMember]
        [BoolOptionSchema(Label = Common.Resources.AppTextID.コマンドを実行する)]
        public bool Enabled { get; set; }

        [DataMember]
        [TextOptionSchema(Label = Common.Resources.AppTextID.コマンド, RelationshipParent = "Enabled")]
        public String Program { get; set; }

        [DataMember]
        [TextOptionSchema(Label = Common.Resources.AppTextID.引数, RelationshipParent = "Enabled")]
        public String Arguments { get; set; }

        /// <summary>
        /// Derived from the two fields and excluded from both serializers; with Arguments null or
        /// empty it still ends in a space, e.g. Program "a.exe" gives "a.exe ".
        /// </summary>
        [IgnoreDataMember]
        [XmlIgnore]
        public String CommandLine => Program + " " + Arguments;

        public void Execute(ITaskContext taskContext, String customType)
        {
            // A disabled process does nothing, even when Program is set.
            if (!Enabled)
                return;

            var process = new GeneralCustomProcess()
            {
                Logger = InternalLog.GetLogger(),
                Program = Program,
                Arguments = Arguments,
                CustomType = customType,
                OnSuccessfulExit = OnSuccessfulExit,
                OnErrorExit = OnErrorExit,
                OnException = null,
                OnCancel = null,
                OnWriteStandardInput = OnWriteStandardInput,
                OnWriteStandardError = OnWriteStandardError,
                IsCancellationRequested = () => taskContext?.IsCancellationRequested ?? false,
                ThrowIfCancelled = () => taskContext.ThrowIfCancelled()
            };

            process.Execute(customType);
        }

        public void OnSuccessfulExit(IGeneralCustomProcessHandlerParams param)
        {
            param.Logger.Info("{0} successfully exited (exit code = 0). [{1}]", param.CustomType, param.CommandLine);
        }

        public void OnErrorExit(IGeneralCustomProcessHandlerParams param)
        {
            // Passes the exit code and the stderr text gathered by OnWriteStandardError into the
            // error message.
            param.Logger.LogMessage(MessageID.Task_CustomProcess_ErrorExit, param.CustomType, param.CommandLine, param.GetProcessExitCode(), param.GetStandardError());
        }

        public void OnException(Exception ex, IGeneralCustomProcessHandlerParams param)
        {
            param.Logger.LogMessage(MessageID.Task_CustomProcess_ExceptionCatch, ex, param.CustomType, param.CommandLine);
        }

        public void OnWriteStandardInput(object sender, System.Diagnostics.DataReceivedEventArgs args, IGeneralCustomProcessHandlerParams param)
        {
            param.Logger.Info("stdout> {0}", args.Data); // args.Data はnullが渡されることがある
        }

        public void OnWriteStandardError(object sender, System.Diagnostics.DataReceivedEventArgs args, IGeneralCustomProcessHandlerParams param)
        {
            // Collects each stderr line so OnErrorExit can include it, and also logs the line as
            // it arrives.
            param.AppendStandardError(args.Data); // args.Data はnullが渡されることがある
            param.Logger.Info("stderr> {0}", args.Data); // args.Data はnullが渡されることがある
        }

        public override String ToString()
        {
            return String.Format("[Enabled={0}, CommandLine={1}]", Enabled, CommandLine);
        }
    }
}
