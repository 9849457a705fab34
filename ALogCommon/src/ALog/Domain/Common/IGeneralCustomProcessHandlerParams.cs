/*
 * Gives each handler of a running external process its logger, custom type, command line, exit
 * code and standard error, to which handlers can append lines.
 */
namespace ALog.Domain.Common
{
    /// <summary>
    /// 外部プロセス実行の各ハンドラに渡される、実行中プロセスの情報。
    /// </summary>
    public interface IGeneralCustomProcessHandlerParams
    {
        IInternalLog Logger { get; }
        string CustomType { get; }
        string CommandLine { get; }
        int GetProcessExitCode();
        string GetStandardError();
        void AppendStandardError(string line);
    }
}
