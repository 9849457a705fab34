/*
 * Checks the free space of the drive holding a directory against the error and warning thresholds
 * in a StorageCheckConfig. Check reads the bytes available through DriveSpaceAPI, logs the first
 * threshold crossed, and returns a TargetStatus carrying the same message ID and arguments that
 * were logged.
 */
using System;
using System.IO;
using ALog.Domain.Common;
using ALog.Domain.Common.Win32;
namespace ALog.Domain.LogTargets
{

    public class TargetStorage
    {
        
        public TargetStorage(StorageCheckConfig config, string dirPath)
        {
            this.config = config;
            logger = InternalLog.GetLogger();
            this.dirPath = dirPath;
        }

        StorageCheckConfig config { get; set; }

        IInternalLog logger { get; set; }

        string dirPath { get; set; }

        public bool Exists()
        {
           return  Directory.Exists(dirPath);
        }


        public long GetFreeSpace()
        {
            // Unlike Check, this lets any exception from the query reach the caller.
            return DriveSpaceAPI.GetDiskSpaceInfoInBytes(dirPath).FreeBytesAvailable;

        }

        /// <summary>
        /// The error threshold is tested before the warning threshold. With a warning at 10 GB and
        /// an error at 1 GB, 500 MB free gives only the error status, 5 GB gives the warning, and
        /// 20 GB gives Ok. Any exception inside the try, including one from logging, becomes
        /// CannotCheckDriveSize rather than propagating.
        /// </summary>
        public TargetStatus  Check(string callerName)
        {
            try
            {
                var driveSpace = DriveSpaceAPI.GetDiskSpaceInfoInBytes(dirPath).FreeBytesAvailable;
                if (driveSpace < config.ErrorThresholdInBytes) {
                    // Comparisons use byte thresholds, while the log message shows the configured
                    // MB values next to the free space formatted with a size unit.
                    logger.LogMessage(MessageID.LOG095063, callerName, dirPath, driveSpace.WithSizeUnit(),config.ErrorThresholdInMB);
                    return new TargetStatus(TargetStatus.StatusCode.TargetSizeIsInsufficientError, new ALogMessage(MessageID.LOG095063, callerName, dirPath, driveSpace.WithSizeUnit(), config.ErrorThresholdInMB));
                }
                if (driveSpace < config.WarnThresholdInBytes) {
                    logger.LogMessage(MessageID.LOG047016, callerName, dirPath, driveSpace.WithSizeUnit(), config.WarnThresholdInMB);
                    return new TargetStatus(TargetStatus.StatusCode.TargetSizeIsInsufficientWarning, new ALogMessage(MessageID.LOG047016, callerName, dirPath, driveSpace.WithSizeUnit(), config.WarnThresholdInMB));
                }
            }
            catch(Exception e)
            {
                logger.LogMessage(MessageID.LOG048046,e,callerName,dirPath);
                return new TargetStatus(TargetStatus.StatusCode.CannotCheckDriveSize, new ALogMessage(MessageID.LOG048046, callerName, dirPath));
            }
            return new TargetStatus(TargetStatus.StatusCode.Ok, null);
        }



            
    }
}
