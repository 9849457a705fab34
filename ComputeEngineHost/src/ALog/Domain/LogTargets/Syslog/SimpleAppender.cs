/*
 * Writes syslog messages to a sequence of files in one directory, switching to a new file when the
 * current one reaches RotateSize or when a cron schedule fires. Start registers the time-rotation
 * job with the shared RotateTickerManager; the first Write then opens a file, because
 * NeedSizeRotate is true while no file is open. Each Write checks size, rotates if needed, then
 * writes and flushes, and any failure there calls the configured AppenderAbortAction before
 * rethrowing. Stop removes the cron job and closes the file without opening another. One lock
 * guards all of this, because the cron job runs on a different thread from Write.
 */
using ALog.Domain.Common;
using System;
using System.IO;
using System.Xml.Serialization;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Syslog
{
    public class SimpleAppender : IAppender, IDisposable
    {
        public string Name => param.Configuration.Name;

        public bool Enabled => param.Configuration.Enabled;
        public SimpleAppender(AppenderRuntimeParameters<SimpleAppenderConfig> parameter)
        {
            isRunning = false;
            logger = parameter.Logger;
            param = parameter;
            DirectoryUtil.CreateIfNotExists(param.Configuration.OutputRoot);
        }
        public void Start()
        {
            if (isRunning) return;
            // Bytes are shown in MiB with two decimals, for example 10485760 gives "10.00MB".
            string rotateSizeString = $"{(param.Configuration.RotateSize / (1024.0 * 1024.0)):F2}MB";
            logger.Trace($"Start SimpleAppender started. [Name:{Name}] [Schedule:{param.Configuration.Schedule}] [RotateSize:{rotateSizeString}] [FileType:{param.Configuration.FileType}]");

            lock (lockObj)
            {
                // AddTicker returns null for an invalid schedule, leaving rotateTickerTask null
                // and the appender running with size rotation only.
                AddTimeRotateTicker();
                isRunning = true;

                logger.Info($"Start SimpleAppender ended. [Name:{Name}] [Schedule:{param.Configuration.Schedule}] [RotateSize:{rotateSizeString}] [FileType:{param.Configuration.FileType}]");

            }
        }
        public void Write(ISyslogMessage line)
        {
            lock (lockObj)
            {
                if (!isRunning)
                {
                    return;
                }
                try
                {
                    SyncRotateBySize();
                    SyncOutput(line);
                }
                catch (Exception ex)
                {
                    // Lets the owner, such as HostsAppender, drop this appender; the exception is
                    // then rethrown to the caller.
                    param.Configuration.AppenderAbortAction?.Invoke(this, ex);
                    throw;
                }
            }
        }
        public void Stop()
        {
            lock (lockObj)
            {
                if (isRunning == false) return;
                // Cleared first, so a time rotation or Write waiting on the lock returns without
                // reopening a file.
                isRunning = false;
                logger.Trace($"Stop SimpleAppender started. [Name:{Name}]");
                StopInternal();
                logger.Info($"Stop SimpleAppender. [Name:{Name}]");
            }
        }
        private void StopInternal()
        {
            try
            {
                DeleteTimeRotateTicker();
                // createNew false closes the current file and opens none, so no empty file is left
                // behind after Stop.
                SyncRotate(createNew: false);
            }
            catch
            {
            }
        }

        private void AddTimeRotateTicker()
        {
            rotateTickerTask = param.RotateTickerManager.AddTicker(Name, param.Configuration.Schedule, SyncRotateByTime);
        }

        private void DeleteTimeRotateTicker()
        {
            if (rotateTickerTask == null)
            {
                return;
            }
            param.RotateTickerManager?.DeleteTicker(rotateTickerTask);
            rotateTickerTask = null;
        }

        private bool NeedSizeRotate()
        {
            // Length is whatever the file writer last reported, so with a 1 MiB limit a file at
            // 1048576 bytes is rotated before the next message, and one message can carry a file
            // past the limit.
            return targetFile == null || (targetFile.Length >= param.Configuration.RotateSize);
        }

        /// <summary>
        /// This method has to be called before output() in synchronous method context
        /// </summary>
        void SyncRotateBySize()
        {
            lock (lockObj)
            {
                if (NeedSizeRotate())
                {
                    SyncRotate(createNew: true);

                    string rotateSizeString = $"{(param.Configuration.RotateSize / (1024.0 * 1024.0)):F2}MB";
                    logger.Info($"File is newly created or size rotation was executed. [Name:{Name}] [RotateSize:{rotateSizeString}] [FileType:{param.Configuration.FileType}]");
                }
            }
        }
        void SyncRotateByTime()
        {
            lock (lockObj)
            {
                // The cron job can fire after Stop has begun; the check keeps it from reopening a
                // file.
                if (!isRunning)
                {
                    return;
                }
                try
                {
                    SyncRotate(createNew: true);
                    logger.Info($"Time rotation was executed. [Name:{Name}] [Schedule:{param.Configuration.Schedule}] [FileType:{param.Configuration.FileType}]");
                }
                catch (Exception ex)
                {
                    // The exception is not rethrown because this runs on the cron thread, where no
                    // caller would see it.
                    param.Configuration.AppenderAbortAction?.Invoke(this, ex);
                }
            }
        }
        /// <summary>
        /// This method has to be called before output() in synchronous method context
        /// </summary>
        void SyncRotate(bool createNew)
        {
            // isNew stays true only when no file was open, choosing between the "Create new" and
            // "Renew" log texts below.
            bool isNew = true;
            if (targetFile != null)
            {
                try
                {
                    isNew = false;
                    targetFile?.Close();
                    // An empty file is reported as skipped; the writer may have deleted it in
                    // Close.
                    logger.Info((targetFile.IsEmpty == false) ? $"Rotate SimpleAppender [Name:{Name}][File:{targetFile?.FileName ?? "UnknownName"}]" : $"Skip rotate SimpleAppender [Name:{Name}][File:{targetFile?.FileName ?? "UnknownName"}]");
                    targetFile = null;
                }
                catch (Exception ex)
                {
                    // A failed close is logged but does not stop a new file from being opened.
                    logger.LogMessage(MessageID.SLS_W_0004, ex, targetFile?.FileName ?? "N/A");
                }
            }
            string newFileName = string.Empty;
            try
            {
                // Returning inside the try still skips the catch, so Stop only closes.
                if (createNew == false) return;
                newFileName = GenerateFileName();

                Retry.Do(() =>
                {
                    // Assigning inside the retried delegate leaves targetFile null if every
                    // attempt fails, and the rethrow below reaches Write, which aborts the
                    // appender.
                    targetFile = AppenderFileFactory.MakeInstance(param.Configuration.FileType, newFileName, param.Configuration.OutputRoot, logger);
                }, TimeSpan.FromMilliseconds(1000), 3);

                logger.Info(isNew ? $"Create new SimpleAppender [Name:{Name}][File:{newFileName}]" : $"Renew SimpleAppender [Name:{Name}][File:{newFileName}]");

            }
            catch (Exception ex)
            {
                logger.LogMessage(MessageID.SLS_W_0004, ex, newFileName);
                throw;
            }
        }
        /// <summary>
        /// This method has to be called in synchronous method context
        /// </summary>
        private void SyncOutput(ISyslogMessage message)
        {
            lock (lockObj)
            {
                if (!isRunning)
                {
                    return;
                }
                try
                {
                    Retry.Do(() =>
                    {
                        // Write and Flush are retried separately, so a failed flush does not write
                        // the same message twice.
                        targetFile?.Write(message);
                    }, TimeSpan.FromMilliseconds(1000), 3);

                    Retry.Do(() =>
                    {
                        targetFile?.Flush();
                    }, TimeSpan.FromMilliseconds(1000), 3);
                }
                catch (Exception ex)
                {
                    logger.LogMessage(MessageID.SLS_W_0003, ex, targetFile?.FileName ?? "N/A");
                    // Rethrown so Write invokes the abort action.
                    throw;
                }
            }
        }

        private string GenerateFileName()
        {
            // A 17-digit local timestamp down to milliseconds, then the appender name, for example
            // "yyyyMMddHHmmssfff-web01.log"; two rotations within the same millisecond produce the
            // same name.
            return $"{TimeUtil.Now():yyyyMMddHHmmssfff}-{Name}.log";
        }

        public void Dispose()
        {
            Stop();
        }

        private readonly IInternalLog logger;
        private readonly AppenderRuntimeParameters<SimpleAppenderConfig> param;
        volatile IAppenderFile targetFile;
        RotateTicker rotateTickerTask;
        private readonly object lockObj = new object();
        private volatile bool isRunning = false;
    }
}
