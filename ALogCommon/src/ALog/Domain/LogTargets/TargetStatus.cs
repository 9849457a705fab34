/*
 * Pairs a target status code with its message and classifies the code as OK or error.
 */
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets
{
    public class TargetStatus
    {
        public StatusCode Code { get; private set; }

        public ALogMessage Message { get; private set; }

        public TargetStatus(StatusCode code, ALogMessage msg)
        {
            this.Code = code;
            this.Message = msg;
        }

        /// <summary>
        /// The warning counts as OK and only the insufficient-size error counts as an error, so
        /// CannotCheckDriveSize and CannotRun are neither.
        /// </summary>
        public bool IsOK()
        {
            return this.Code == StatusCode.Ok || this.Code == StatusCode.TargetSizeIsInsufficientWarning;
        }

        public bool IsError()
        {
            return this.Code == StatusCode.TargetSizeIsInsufficientError;
        }

        /// <summary>
        /// Values are explicit and out of declaration order; keep them fixed wherever they are
        /// stored or compared as numbers.
        /// </summary>
        public enum StatusCode
        {
            CannotCheckDriveSize = 3,
            Ok = 0,
            TargetSizeIsInsufficientWarning = 1,
            TargetSizeIsInsufficientError = 2,
            CannotRun = 4,
        }
    }
}
