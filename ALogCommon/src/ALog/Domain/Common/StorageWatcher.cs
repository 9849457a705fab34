/*
 * Checks free space on the drive holding FolderPath against the configured error and warning
 * thresholds and keeps the latest result. Each StorageStatus carries the highest level seen so
 * far, so a warning is logged only when it rises above that maximum, while error or unreadable
 * results make WatchFreeSpaceAndNotify throw.
 */
using System;
using System.IO;
using ALog.Domain.Common.Win32;

namespace ALog.Domain.Common
{
    public class StorageWatcher
    {
        /// <summary>
        /// Read and replaced only under lockObj in Watch; holds the previous result whose MaxLv
        /// seeds the next one.
        /// </summary>
        private volatile StorageStatus prevStatus;

        private readonly object lockObj;
        public string FolderPath { get; private set; }
        public StorageCheckConfig Config { get; private set; }
        public string Name { get; private set; }

        public StorageWatcher(string name, string folderPath, StorageCheckConfig config)
        {
            Name = name;
            FolderPath = folderPath;
            Config = config;

            lockObj = new object();
        }

        public StorageStatus WatchFreeSpaceAndNotify()
        {
            // A missing folder returns CannotCheck without calling Watch, so prevStatus is left as
            // is and nothing is thrown.
            if (!Directory.Exists(FolderPath))
            {
                return new StorageStatus(StorageStatusLv.CannotCheck, StorageStatusLv.CannotCheck, 0, 
                    new ALogMessage(MessageID.Core_ExceptionHandling_CannotWatchFreeSpace_NoPath), null);
            }

            var status = Watch();
            switch (status.CurrentLv)
            {
                case StorageStatusLv.NoProbrem:
                    return status;
                case StorageStatusLv.Warn:
                    if (status.IsUpdated)
                    {
                        InternalLog.GetLogger().LogMessage(status.Message.ID, status.Error, status.Message.Args);
                    }

                    return status;
                // Error and CannotCheck from Watch reach here and throw with the status message
                // and any caught exception.
                default:
                    throw new ALogUseCaseException(status.Message.ID, status.Error, status.Message.Args);
            }
        }

        public StorageStatus Watch()
        {
            // currently no state tualey, so there is no need for exclusive control in Windows thread,
            // except for something operates to the state multithreadey.
            lock (lockObj)
            {
                var prevMaxLv = prevStatus.NullCond(ps => ps.MaxLv);

                //updates
                prevStatus = WatchInternal(prevMaxLv);
                return prevStatus;
            }
        }

        private StorageStatus WatchInternal(StorageStatusLv prevMaxLv)
        {
            try
            {
                var diskParams = DriveSpaceAPI.GetDiskSpaceInfoInBytes(FolderPath);
                var avail = diskParams.FreeBytesAvailable;

                // Error is tested first, so a value below both thresholds reports Error. Example:
                // warn 10 GB, error 1 GB, avail 500 MB gives Error; 5 GB gives Warn.
                if (avail < Config.ErrorThresholdInBytes)
                {
                    return new StorageStatus(prevMaxLv, StorageStatusLv.Error, avail, new ALogMessage(MessageID.Core_ExceptionHandling_CannotWatchFreeSpace_ErrorLevel, Name, FolderPath, avail.WithSizeUnit(), Config.ErrorThresholdInMB));
                }
                else if (avail < Config.WarnThresholdInBytes)
                {
                    return new StorageStatus(prevMaxLv, StorageStatusLv.Warn, avail, new ALogMessage(MessageID.Core_ExceptionHandling_CannotWatchFreeSpace_WarnLevel, Name, FolderPath, avail.WithSizeUnit(), Config.WarnThresholdInMB));
                }
                else
                {
                    return new StorageStatus(prevMaxLv, StorageStatusLv.NoProbrem, avail, null);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the disk query, becomes CannotCheck with -1 free
                // bytes and the exception kept for logging.
                return new StorageStatus(prevMaxLv, StorageStatusLv.CannotCheck, -1, new ALogMessage(MessageID.Core_ExceptionHandling_CannotWatchFreeSpace_Fail, Name, FolderPath), ex);
            }
        }
    }

    public class StorageStatus
    {
        public StorageStatusLv MaxLv { get; private set; }
        public StorageStatusLv CurrentLv { get; private set; }
        public long CurrentFreeBytes { get; private set; }
        public bool IsUpdated { get; private set; }
        public ALogMessage Message { get; private set; }
        public Exception Error { get; private set; }

        public void WriteCurrentErrorMessage(IInternalLog logger)
        {
            // NoProbrem statuses carry a null Message, so the level check also keeps Message from
            // being read.
            if (CurrentLv > StorageStatusLv.NoProbrem)
            {
                logger.LogMessage(Message.ID, Error, Message.Args);
            }
        }

        public StorageStatus(StorageStatusLv prevMaxLv, StorageStatusLv currentLv, long currentFree, ALogMessage msg, Exception ex = null)
        {
            // Levels compare by enum order. MaxLv never falls: Warn after a Warn maximum gives
            // IsUpdated false, and a later NoProbrem keeps MaxLv at Warn, so the next Warn is not
            // logged again.
            IsUpdated = currentLv > prevMaxLv;
            MaxLv = IsUpdated ? currentLv : prevMaxLv;
            CurrentLv = currentLv;
            CurrentFreeBytes = currentFree;
            Message = msg;
            Error = ex;
        }
    }
}
