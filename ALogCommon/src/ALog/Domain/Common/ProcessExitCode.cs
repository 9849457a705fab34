/*
 * Process exit codes: 0 for success, 1 for error and 2 for cancel.
 */
namespace ALog.Domain.Common {
    public enum ProcessExitCode {
        Ok = 0,
        Error = 1,
        Cancel = 2
    };
}
