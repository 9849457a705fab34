/*
 * Collects one Windows event log channel, reached through a local or remote session, into an
 * output directory, and keeps a read status so the next run can resume where the last one stopped.
 * ExportLog drives a run. It refreshes the log file path from the channel configuration and
 * removes stale temporary files. If the configured path changed, it collects the files left at the
 * old location. It then exports the live channel, then the archived files found next to it. Each
 * block is read only from the previous end cursor onward when that cursor falls inside the block.
 * _previousStatus is the baseline for those comparisons, while CurrentStatus collects the new
 * cursors and the list of read files. Clean and DivideLog are separate follow-up steps that delete
 * expired archives and split exported TSV files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ALog.Domain.Common;
using IO = ALog.Domain.Common.Definitions.IO;
using ALog.Domain.Common.Utilities;
using ALog.Domain.Common.Win32;
using ALog.Domain.Common.Wnet;
using ALog.Domain.LogTargets.Common.Auditor;
using ExportResult = ALog.Domain.LogTargets.Common.Collector.ExportFileResultEnum;

namespace ALog.Domain.LogTargets.Common.Collector
{
    /// <summary>
    /// State lives in instance fields, and the path fields are filled only by UpdateLogConfig. So
    /// ExportLog or ExportCurrentLog must run before Clean or any other method that enumerates
    /// archives can find the archive directory.
    /// </summary>
    [Serializable]
    public class CollectorManager
    {
        /// <summary>
        /// Its IsRemote and Server decide whether file paths are turned into UNC paths before this
        /// process opens them.
        /// </summary>
        private readonly EventLogSession _currentSession;
        /// <summary>
        /// Log file path as reported by the channel configuration, in the target machine's own
        /// form, which may hold environment variables; set only by UpdateLogConfig.
        /// </summary>
        private string _eventLogPath;
        /// <summary>
        /// Live log file name without extension, e.g. "Security" for a path ending in
        /// Security.evtx; archive file names are matched against it.
        /// </summary>
        private string eventLogFileBaseName;

        private readonly IInternalLog logger;
        private StorageWatcher _storageWatcher;

        /// <summary>
        /// Directory holding the live log as this process reaches it; archived logs are searched
        /// here.
        /// </summary>
        public string EventLogSavedDir => Path.GetDirectoryName(eventLogPath);
        /// <summary>
        /// Subfolder of the saved directory that receives files which fail to enumerate or export.
        /// </summary>
        private string eventLogEvacuateDir => Path.Combine(EventLogSavedDir, Definitions.EventLog.ErrorFilesDir);

        /// <summary>
        /// Path this process can open: a UNC path built with the server name for remote sessions,
        /// the expanded local path otherwise. Because _eventLogPath is null until UpdateLogConfig
        /// runs, this and the directory properties built on it are not meaningful before then.
        /// </summary>
        private string eventLogPath => _currentSession.IsRemote
            ? CollectorUtil.ConstructUncPath(_eventLogPath, _currentSession.Server)
            : Environment.ExpandEnvironmentVariables(_eventLogPath);

        /// <summary>
        /// Live log file name with extension, set by UpdateLogConfig.
        /// </summary>
        public string EventLogFileName { get; private set; }

        /// <summary>
        /// Comes from the collect setting, so the channel is fixed for the life of the instance.
        /// </summary>
        private string logChannelName => collectSetting.LogName;

        private string _targetServerName { get; }

        private string _taskId { get; }

        private string _targetServerId { get; }

        /// <summary>
        /// Status as loaded before this run; it is only read, so continuity checks compare against
        /// the state at the start of the run even after CurrentStatus changes.
        /// </summary>
        private EventLogReadStatus _previousStatus { get; }

        private EventLogCollectSetting collectSetting { get; }

        /// <summary>
        /// Working status for this run, created from prevStatus and updated with new cursors, read
        /// files and the current log path.
        /// </summary>
        public EventLogReadStatus CurrentStatus { get; }

        /// <summary>
        /// Full paths of files written to the output directory by the last ExportLog call; cleared
        /// at the start of each call.
        /// </summary>
        public List<string> ExportedFiles { get; }

        /// <summary>
        /// Builds an output file name from the target server name, channel name and a record
        /// cursor; falls back to DefaultGenerateOutFileName.
        /// </summary>
        private Func<string, string, EventLogCursol, string> GenerateOutputFileNameFunc { get; }

        public CollectorManager(EventLogCollectSetting collectSetting, string taskId, string targetServerId, string targetServerName, EventLogSession session, EventLogReadStatus prevStatus, 
            Func<string, string, EventLogCursol, string> outfileNameFunc = null, StorageWatcher watcher = null)
        {
            try
            {
                logger = InternalLog.GetLogger();
                GenerateOutputFileNameFunc = outfileNameFunc ?? DefaultGenerateOutFileName;

                _taskId = taskId;
                _targetServerId = targetServerId;
                _targetServerName = targetServerName;
                this.collectSetting = collectSetting;

                _currentSession = session;

                _previousStatus = prevStatus;
                // CurrentStatus is a separate object built from prevStatus, so updates during the
                // run don't go through _previousStatus. A status without a log name takes the
                // channel name.
                CurrentStatus = new EventLogReadStatus(prevStatus);
                if (string.IsNullOrEmpty(CurrentStatus.LogName))
                {
                    CurrentStatus.LogName = logChannelName;
                }
                ExportedFiles = new List<string>();

                _storageWatcher = watcher;
            }
            catch (Exception e)
            {
                // Any failure in setup, including the logger lookup, surfaces as
                // TypeInitializationException carrying the class name and the inner exception.
                throw new TypeInitializationException(typeof(CollectorManager).Name, e);
            }
        }

        /// <summary>
        /// Reads the channel configuration through the session and refreshes the path fields that
        /// archive search, evacuation and the old-location check depend on. Each public export
        /// calls it first, so a changed log file location is picked up.
        /// </summary>
        private void UpdateLogConfig()
        {
            using (new StopWatchUtil(logger, "call UpdateLogConfig."))
            {
                var config = new EventLogConfiguration(logChannelName, _currentSession);
                _eventLogPath = config.LogFilePath;
                // Both names are taken from the accessible path; the file name part is the same in
                // either path form.
                eventLogFileBaseName = Path.GetFileNameWithoutExtension(eventLogPath);
                EventLogFileName = Path.GetFileName(eventLogPath);
                logger.Info($"EventLogConfig : {config}");
            }
        }

        /// <summary>
        /// Runs one full collection into outputDir. It returns true on success, or false after
        /// logging when a collection step throws. UpdateLogConfig and the temporary-file cleanup
        /// run outside the try, so their failures reach the caller as exceptions instead of a false
        /// result.
        /// </summary>
        public bool ExportLog(string outputDir)
        {
            UpdateLogConfig();

            // Removes this task's and server's leftover temporary files from an earlier run in
            // both directories before new ones are created.
            CleanUpTemporaryFiles(outputDir, _taskId, _targetServerId);
            CleanUpTemporaryFiles(EventLogSavedDir, _taskId, _targetServerId);

            try
            {
                ExportedFiles.Clear();
                using (new StopWatchUtil(logger, "call ExportLog"))
                {
                    logger.Info(">>> Start collecting raw log. : " + logChannelName);

                    LoggedIO.CheckAndCreateDirectory(outputDir);

                    // Must come before the current-log export: when the log path changed it resets
                    // CurrentStatus, and its result seeds the skip flag for the archive pass.
                    var previousExported = CheckAndCollectPreviousEventLogs(outputDir);

                    // Exported before the archives so that CurrentStatus.LastReadRecordEnd already
                    // holds its end. CollectArchivedLogs uses that cursor to stop at an archive
                    // made from records just exported.
                    var currentLog = CollectCurrentLog(outputDir, _taskId, _targetServerId);

                    // True when the path changed or an archive already contained the previous end
                    // cursor; either way the gap check below has nothing to add.
                    var skipCheckContinuousBlockForCurrentLog = 
                        CollectArchivedLogs(outputDir, previousExported);

                    if (!skipCheckContinuousBlockForCurrentLog)
                    {
                        // The gap check needs a valid previous end and a current log with valid
                        // bounds, so a first run or an empty log skips it.
                        if (currentLog != null
                            && _previousStatus.LastReadRecordEnd.IsValid()
                            && currentLog.Start.IsValid()
                            && currentLog.End.IsValid())
                        { 
                            // The previous end record is not inside the current log's range, so
                            // records between the two runs may not have been collected. This is
                            // only logged; the run still succeeds.
                            if (!IsContinuousBlock(currentLog))
                            {
                                logger.LogMessage(MessageID.SharedDomain_400_2012,
                                    logChannelName,
                                    _previousStatus.LastExpotedEventLogPath,
                                    _previousStatus.LastReadRecordStart.CreateTime.ToString("O"),
                                    _previousStatus.LastReadRecordStart.EventRecordID,
                                    _previousStatus.LastReadRecordEnd.CreateTime.ToString("O"),
                                    _previousStatus.LastReadRecordEnd.EventRecordID,
                                    currentLog.Start.CreateTime.ToString("O"),
                                    currentLog.Start.EventRecordID
                                    );
                            }
                        }
                    }
                    // Runs after the exports so that read entries for files no longer in the
                    // archive directory are dropped from the status being built.
                    CheckDeletedFiles();

                    if (ExportedFiles.Count == 0)
                    {
                        logger.Info("There is no raw log to collect. " + logChannelName);
                    }

                    return true;
                }
            }
            catch (ALogUseCaseException ex) when ((long) ex.ID == 16011)
            {
                ex.AddData("OutputDir", outputDir);
                ex.AddData("LogChannelName", logChannelName);

                throw;
            }
            catch (Exception e)
            {
                // Attaches context before logging; the exception is then swallowed and reported as
                // false.
                e.AddData("OutputDir", outputDir);
                e.AddData("LogChannelName", logChannelName);

                logger.LogMessage(MessageID.SharedDomain_400_2009, e, logChannelName);
                return false;
            }
            finally
            {
                logger.Info(">>> End collecting raw log. " + logChannelName);
            }
        }

        /// <summary>
        /// Removes read-file entries whose files are no longer among the enumerated archives, so
        /// the status doesn't keep names of vanished files. Returns false without touching the
        /// status when the archives can't be listed.
        /// </summary>
        private bool CheckDeletedFiles()
        {
            logger.Info("Start checking deleted files.");

            List<WindowsArchivedEventLog> targetFiles;
            try
            {
                // ToList forces the lazy enumeration here, so a missing-directory exception is
                // raised inside this try.
                targetFiles = EnumerateEvtxFiles().ToList();
            }
            catch (Exception e)
            {
                logger.Info("Checking deleted file process fails. Event log read status does not updated. [Exception:" + e.Message + "]");
                return false;
            }

            // Set difference on local paths; Except yields each vanished path once.
            var deletedFiles = CurrentStatus.ReadEventLogs
                .Except(targetFiles.Select(item => item.LocalPath)).ToList();

            foreach (var s in deletedFiles)
            {
                CurrentStatus.RemoveReadFile(s);
                logger.Info("File does not exists.  Deleted from status. : " + s);
            }

            logger.Info("Start checking deleted files.");
            return true;
        }

        /// <summary>
        /// Handles a change of the configured log file path between runs. Archives and the old live
        /// file at the previous location are exported once, then CurrentStatus is reset for the new
        /// location. Returns true only in that case; a first run just records the path and returns
        /// false.
        /// </summary>
        private bool CheckAndCollectPreviousEventLogs(string outputDir)
        {
            if (string.IsNullOrEmpty(_previousStatus.LastReadEventLogPath))
            {
                CurrentStatus.LastReadEventLogPath = _eventLogPath;
                return false;
            }
            else if (_eventLogPath != CurrentStatus.LastReadEventLogPath)
            {
                logger.LogMessage(MessageID.SharedDomain_400_2010, CurrentStatus.LastReadEventLogPath, _eventLogPath);
                // The old location is rebuilt the same way as eventLogPath so it can be reached
                // over a remote session.
                var prevAccessSaveDir = _currentSession.IsRemote
                    ? CollectorUtil.ConstructUncPath(_previousStatus.LastReadEventLogPath, _currentSession.Server)
                    : Environment.ExpandEnvironmentVariables(_previousStatus.LastReadEventLogPath);

                // prevSaveDir is the reachable directory to search; currentSaveDir is the
                // untranslated form used to build the local paths that HasRead compares.
                var prevSaveDir = Path.GetDirectoryName(prevAccessSaveDir) ?? string.Empty;
                var currentSaveDir = Path.GetDirectoryName(CurrentStatus.LastReadEventLogPath);
                var prevBaseName = Path.GetFileNameWithoutExtension(_previousStatus.LastReadEventLogPath);

                // includeCurrentLog also matches the old live file (base name plus .evtx), so it
                // is collected alongside its archives.
                foreach (var winEvtLog in EnumerateEvtxFiles(prevSaveDir, currentSaveDir, prevBaseName, true))
                {
                    // Uses the previous read list, because CurrentStatus is reset after this loop.
                    if (_previousStatus.HasRead(winEvtLog.LocalPath))
                    {
                        logger.Debug(
                            "Archived raw log was already collected. " +
                            winEvtLog.AccessPath + " " + winEvtLog.ToPositionString());
                    }
                    else
                    {
                        try
                        {
                            IExportedEventLog outPath;
                            ExportArchivedLog(winEvtLog, _taskId, _targetServerId, outputDir,
                                _previousStatus, _currentSession, out outPath);

                            // outPath stays the null instance unless Export replaced it, and only
                            // files present on disk are reported. These files are not added to the
                            // read list, which is cleared below.
                            if (outPath != NullExportedEventLog.GetInstance() && FileUtil.Exists(outPath.FileName))
                            {
                                ExportedFiles.Add(outPath.FileName);
                                logger.Info(
                                    $"Old archived raw log was collected. {winEvtLog.AccessPath} >> {outPath} {winEvtLog.ToPositionString()}");
                            }
                        }
                        catch (Exception e)
                        {
                            e.AddData("TargetArchivedLog", winEvtLog.AccessPath);
                            e.AddData("TargetArchivedLog.Start.ID", winEvtLog.Start.EventRecordID);
                            e.AddData("TargetArchivedLog.Start.Time", winEvtLog.Start.CreateTime);
                            e.AddData("TargetArchivedLog.End.ID", winEvtLog.End.EventRecordID);
                            e.AddData("TargetArchivedLog.End.Time", winEvtLog.End.CreateTime);
                            e.AddData("LastReadRecord.Start.ID", _previousStatus.LastReadRecordStart.EventRecordID);
                            e.AddData("LastReadRecord.Start.Time", _previousStatus.LastReadRecordStart.CreateTime);
                            e.AddData("LastReadRecord.End.ID", _previousStatus.LastReadRecordEnd.EventRecordID);
                            e.AddData("LastReadRecord.End.Time", _previousStatus.LastReadRecordEnd.CreateTime);

                            logger.LogMessage(MessageID.SharedDomain_400_2009, e, logChannelName);

                            // A failing file goes to an error folder under the old directory, so
                            // one bad file doesn't stop the rest of the loop.
                            var errDir = Path.Combine(prevSaveDir, Definitions.EventLog.ErrorFilesDir);
                            EvacuateEventLogFile(e, winEvtLog.AccessPath, errDir, logger);
                        }
                    }
                }
                
                // Starts a fresh status for the new location, since the old cursors and read list
                // refer to files at the previous path.
                CurrentStatus.Init();
                CurrentStatus.LogName = logChannelName;
                CurrentStatus.LastReadEventLogPath = _eventLogPath;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Exports the live channel and returns it, or null if creating it failed, so ExportLog can
        /// compare its bounds with the previous end. Failures are logged and swallowed here so
        /// archive collection still runs; no file is added in that case.
        /// </summary>
        private WindowsEventLogChannel CollectCurrentLog(string outputFileDir, string taskId, string targetServerId)
        {
            WindowsEventLogChannel exportCurrent = null;
            try
            {
                exportCurrent = CreateEventLogChannel();
                ExportCurrentLog(exportCurrent, taskId, targetServerId, outputFileDir, out var outPath);
                // outPath is filled before the export result is known, so the existence check is
                // what tells whether a file was produced.
                if (!string.IsNullOrEmpty(outPath) && FileUtil.Exists(outPath))
                {
                    ExportedFiles.Add(outPath);
                    // Stores only the file name of the exported file, not its full path.
                    CurrentStatus.LastExpotedEventLogPath = Path.GetFileName(outPath);
                }
            }
            catch (Exception e)
            {
                if (exportCurrent != null)
                {
                    e.AddData("CurrentLog.Start.ID", exportCurrent.Start.EventRecordID);
                    e.AddData("CurrentLog.Start.Time", exportCurrent.Start.CreateTime);
                    e.AddData("CurrentLog.End.ID", exportCurrent.End.EventRecordID);
                    e.AddData("CurrentLog.End.Time", exportCurrent.End.CreateTime);
                }
                e.AddData("LastReadRecord.Start.ID", _previousStatus.LastReadRecordStart.EventRecordID);
                e.AddData("LastReadRecord.Start.Time", _previousStatus.LastReadRecordStart.CreateTime);
                e.AddData("LastReadRecord.End.ID", _previousStatus.LastReadRecordEnd.EventRecordID);
                e.AddData("LastReadRecord.End.Time", _previousStatus.LastReadRecordEnd.CreateTime);

                logger.LogMessage(MessageID.SharedDomain_400_2009, e, logChannelName);
            }

            return exportCurrent;
        }

        /// <summary>
        /// Exports archives in name order that aren't in the read list yet, adding each to that
        /// list, and returns the skip flag. A true input stays true. The flag is also set when an
        /// archive contains the previous end cursor, or when the loop stops early.
        /// </summary>
        private bool CollectArchivedLogs(string outputDir, bool skipCheckContinuousBlock)
        {
            // if previous and first log in archives are continuous, no need to check prev end and first start.
            foreach (var winEvtLog in EnumerateEvtxFiles(EventLogSavedDir, Path.GetDirectoryName(_eventLogPath),
                eventLogFileBaseName))
            {
                // Lets the optional watcher check free space before each archive is exported.
                _storageWatcher?.WatchFreeSpaceAndNotify();

                // An archive containing the end cursor just stored by the current-log export holds
                // records already taken from the live log. The loop stops there, leaving it and
                // later archives for a later run.
                if (winEvtLog.IsPositionInRange(CurrentStatus.LastReadRecordEnd))
                {
                    logger.Info(" Current log was archived after current log was exported. Stop collecting evtx:{0}", winEvtLog.LocalPath);
                    skipCheckContinuousBlock = true;
                    break;
                }

                if (CurrentStatus.HasRead(winEvtLog.LocalPath))
                {
                    logger.Debug(
                        "Archived raw log was already collected. " +
                        winEvtLog.AccessPath + " " + winEvtLog.ToPositionString());
                    continue;
                }

                try
                {
                    // The archive holding the previous end is read only from that cursor on, which
                    // also makes the current-log gap check unnecessary.
                    if (IsContinuousBlock(winEvtLog))
                    {
                        skipCheckContinuousBlock = true;
                    }

                    IExportedEventLog exported;
                    ExportArchivedLog(winEvtLog, _taskId, _targetServerId, outputDir, _previousStatus,
                        _currentSession, out exported);
                    // Marked read even when the export produced no file, so empty or fully read
                    // archives aren't exported again. A thrown export skips this, and the file is
                    // moved to the error folder instead.
                    CurrentStatus.AddReadFile(winEvtLog.LocalPath);
                    if (!string.IsNullOrEmpty(exported.FileName) && FileUtil.Exists(exported.FileName))
                    {
                        ExportedFiles.Add(exported.FileName);
                    }
                    logger.Info("Archived raw log was collected. " + winEvtLog.AccessPath + " >> " +
                                exported.FileName + " " + winEvtLog.ToPositionString());
                }
                catch (Exception e)
                {
                    e.AddData("TargetArchivedLog", winEvtLog.AccessPath);
                    e.AddData("TargetArchivedLog.Start.ID", winEvtLog.Start.EventRecordID);
                    e.AddData("TargetArchivedLog.Start.Time", winEvtLog.Start.CreateTime);
                    e.AddData("TargetArchivedLog.End.ID", winEvtLog.End.EventRecordID);
                    e.AddData("TargetArchivedLog.End.Time", winEvtLog.End.CreateTime);
                    e.AddData("LastReadRecord.Start.ID", _previousStatus.LastReadRecordStart.EventRecordID);
                    e.AddData("LastReadRecord.Start.Time", _previousStatus.LastReadRecordStart.CreateTime);
                    e.AddData("LastReadRecord.End.ID", _previousStatus.LastReadRecordEnd.EventRecordID);
                    e.AddData("LastReadRecord.End.Time", _previousStatus.LastReadRecordEnd.CreateTime);

                    logger.LogMessage(MessageID.SharedDomain_400_2009, e, logChannelName);

                    EvacuateEventLogFile(e, winEvtLog.AccessPath, eventLogEvacuateDir, logger);
                }
            }

            return skipCheckContinuousBlock;
        }

        /// <summary>
        /// Single-shot export of the live channel. It refreshes the config but neither cleans
        /// temporary files nor adds to ExportedFiles; CurrentStatus cursors are still updated and
        /// exceptions propagate. The returned FileInfo can name a file that doesn't exist when
        /// there were no new records, so callers should check Exists.
        /// </summary>
        public FileInfo ExportCurrentLog(string outputFileDir)
        {
            UpdateLogConfig();

            ExportCurrentLog(CreateEventLogChannel(), _taskId, _targetServerId, outputFileDir, out var outPath);
            return new FileInfo(outPath);
        }

        /// <summary>
        /// Splits every .tsv file in the directory by the configured division size and threshold,
        /// with FileDivider calling back to delete and to name files. The first failure ends the
        /// loop and is rethrown as a use-case exception naming the file being processed.
        /// </summary>
        public void DivideLog(string outputFileDir)
        {
            logger.Info(">>> Start dividing files. {0}", outputFileDir);
            string errTargetFile = string.Empty;
            try
            {
                foreach (var outPath in Directory.GetFiles(outputFileDir, "*.tsv"))
                {
                    // Remembered so the wrapping exception can name the file that failed.
                    errTargetFile = outPath;
                    var dividedFiles = new FileDivider(outPath)
                        .WithDeleter(
                            toBeDelete =>
                            {
                                FileUtil.DeleteIfExists(toBeDelete);
                                logger.Info("File was deleted :" + toBeDelete);
                            })
                        .WithFileNameCreator(
                            (baseFileName, count) =>
                            {
                                var generatedFileName = CollectorUtil.GenerateDividedOutFileName(baseFileName, count);
                                // An empty name can't be used for a part, so dividing stops with
                                // an IOException that the outer catch wraps.
                                if (string.IsNullOrEmpty(generatedFileName))
                                {
                                    throw new IOException($"Unable to divide files. (could not make dividing file name.): {baseFileName} {count}");
                                }

                                return generatedFileName;
                            })
                        .Divide(IO.RawLogDivisionSize, IO.RawLogDivisionThresholdSize);

                    logger.Info("File was successfuly divided. : " + outPath);

                    foreach (var divided in dividedFiles)
                    {
                        logger.Info("\t" + Path.GetFileName(divided));
                    }
                }
            }
            catch (Exception e)
            {
                throw new ALogUseCaseException(MessageID.SharedDomain_400_2021, e, errTargetFile);
            }
            finally
            {
                logger.Info(">>> End dividing files.");
            }
        }

        /// <summary>
        /// True when the previous run's end record lies inside the block's range, so only records
        /// after it need exporting. Otherwise callers export the whole block.
        /// </summary>
        private bool IsContinuousBlock(WindowsEventLogBase aBlock)
        {
            return aBlock.IsPositionInRange(_previousStatus.LastReadRecordEnd);
        }

        /// <summary>
        /// Deletes archived files already recorded as read whose last record falls outside the
        /// given period, and drops them from the read list; unread files are kept. A failed
        /// deletion is logged under callerName and the loop moves on. False is returned only when
        /// the archive list can't be built, such as when the directory is missing.
        /// </summary>
        public bool Clean(ProcessTimeSpan timeSpan, string callerName)
        {
            List<WindowsArchivedEventLog> targetFiles;
            try
            {
                targetFiles = EnumerateEvtxFiles().ToList();
            }
            catch (Exception e)
            {
                logger.Info("Clean process fails. Status does not updated. [Exception:" + e.Message + "]");
                return false;
            }

            foreach (var winEvtLog in targetFiles)
            {
                if (!CurrentStatus.HasRead(winEvtLog.LocalPath))
                {
                    continue;
                }

                if (CurrentStatus.HasRead(winEvtLog.LocalPath) && !IsFileToBeDeleted(winEvtLog, timeSpan))
                {
                    logger.Info($"File is not expired yet. Remains. : {winEvtLog.AccessPath} ({winEvtLog.End.CreateTime}) TimeSpan:{timeSpan.SpanType} Multi:{timeSpan.Multiplier}");
                    continue;
                }

                try
                {
                    // Deletion comes first, so a file that can't be deleted stays in the read list
                    // and is tried again on the next call.
                    FileUtil.Delete(winEvtLog.AccessPath);
                    CurrentStatus.RemoveReadFile(winEvtLog.LocalPath);
                    logger.Info($"File was expired. Deleted.: {winEvtLog.AccessPath} ({winEvtLog.End.CreateTime})  TimeSpan:{timeSpan.SpanType} Multi:{timeSpan.Multiplier}");
                }
                catch (Exception e)
                {
                    e.AddData("AccessPath", winEvtLog.AccessPath);
                    e.AddData("ProcessTimeSpan.Type", timeSpan.SpanType);
                    e.AddData("ProcessTimeSpan.Multiplier", timeSpan.Multiplier);
                    logger.LogMessage(MessageID.SharedDomain_400_2013, e, callerName, winEvtLog.AccessPath);
                }
            }

            return true;
        }

        /// <summary>
        /// Only existing files whose last record time is outside the period qualify. A file already
        /// gone stays listed until CheckDeletedFiles removes it.
        /// </summary>
        private bool IsFileToBeDeleted(WindowsArchivedEventLog logFile, ProcessTimeSpan timeSpan)
        {
            return FileUtil.Exists(logFile.AccessPath)
             && !timeSpan.WithInPeriod(logFile.End.CreateTime);
        }

        /// <summary>
        /// Wraps the live channel with the exporter from the collect setting.
        /// </summary>
        private WindowsEventLogChannel CreateEventLogChannel()
        {
            return
                new WindowsEventLogChannel(logChannelName, _currentSession)
                    .WithExporter(collectSetting.Expoter);
        }

        /// <summary>
        /// Exports the live channel's records to a temp file, then moves it to its final name.
        /// outputFilePath is set before exporting, so it stays non-empty on the no-data returns
        /// even though no file exists there. On a thrown error the output file is deleted, the path
        /// cleared and the error rethrown; the temp file is deleted in the finally block.
        /// </summary>
        private void ExportCurrentLog(WindowsEventLogChannel currentEventLogFile, string taskId, string targetServerId,
            string outputDir, out string outputFilePath)
        {
            var temporaryfilePath = string.Empty;
            outputFilePath = string.Empty;
            try
            {
                using (new StopWatchUtil(logger, "call ExportCurrentLog."))
                {
                    logger.Info(">>> Start exporting current raw log. : " + logChannelName, logChannelName);


                    // A random part plus task and server IDs, so CleanUpTemporaryFiles can find
                    // leftovers by pattern.
                    temporaryfilePath = Path.Combine(outputDir,
                        CollectorUtil.GetTempFileName(Path.GetRandomFileName(),
                            taskId, targetServerId, ".currentlog_tmp"));

                    // Named after the channel's end cursor at this moment, which may differ from
                    // the exported end stored below.
                    outputFilePath =
                        Path.Combine(outputDir,
                            GenerateOutputFileNameFunc(_targetServerName, logChannelName, currentEventLogFile.End));


                    // export full log if subtraction start position is not valid
                    var newerThan = IsContinuousBlock(currentEventLogFile)
                        ? _previousStatus.LastReadRecordEnd
                        : EventLogCursol.NullCursol;

                    logger.Info(newerThan.IsValid()
                        ? "Partial block will be aquire."
                        : "Whole block will be aquire.");

                    IExportedEventLog exportedLog;
                    var result = currentEventLogFile.Export(temporaryfilePath, _currentSession, collectSetting,
                        newerThan, out exportedLog);

                    // A failed export is checked before the other results, which all count as
                    // success.
                    if (result.IsExportFileFail())
                    {
                        throw new IOException(
                            $"Fail to export current raw log. : {logChannelName}@{_previousStatus.LastReadRecordEnd.EventRecordID} >> {temporaryfilePath}");
                    }

                    // No usable records because the channel was erased; the status takes the
                    // channel's current bounds so the next run measures from them.
                    if (result == ExportResult.ChannelWasErased)
                    {
                        logger.Info(
                            "Export was success, but there was no valid data because current log seemed to be erased. : " +
                            logChannelName);

                        CurrentStatus.LastReadRecordStart = currentEventLogFile.Start;
                        CurrentStatus.LastReadRecordEnd = currentEventLogFile.End;
                        return;
                    }

                    // Nothing newer than the previous end, so the status is left as it was.
                    if (result == ExportResult.SuccessWithoutExportedFile)
                    {
                        logger.Info("There was no additional line from last read. : " + logChannelName);
                        return;
                    }

                    if (!FileUtil.Exists(temporaryfilePath))
                    {
                        throw new IOException(
                            $"Fail to export current raw log. (File does not exist.) : {logChannelName}@{_previousStatus.LastReadRecordEnd.EventRecordID} >> {temporaryfilePath}");
                    }

                    // The file exists but has no new records; it is not moved, and the finally
                    // block deletes the temp file.
                    if (result == ExportResult.SuccessButExportedFileWasEmpty)
                    {
                        logger.Info("Export was sccess, but there was no new valid data. : " + logChannelName);
                        return;
                    }

                    if (result == ExportResult.Success)
                    {
                        LoggedIO.MoveFile(temporaryfilePath, outputFilePath, true);

                        // The move is checked so that CurrentStatus is advanced only when the
                        // output file really exists.
                        if (!FileUtil.Exists(outputFilePath))
                        {
                            throw new IOException(
                                $"Fail to export current raw log. : {logChannelName}@{_previousStatus.LastReadRecordEnd.EventRecordID} >> {outputFilePath}");
                        }

                        logger.Info(
                            "Exported Current Raw log file position original(" + currentEventLogFile.ToPositionString() +
                            ") exported(" + exportedLog.ToPositionString() + ")");

                        // Start comes from the channel, end from what was actually exported.
                        // Example: channel end 120, exported end 118 leaves 118 as the next run's
                        // cursor, so records after 118 are read again.
                        CurrentStatus.LastReadRecordStart = currentEventLogFile.Start;
                        if (currentEventLogFile.End.EventRecordID != exportedLog.End.EventRecordID)
                        {
                            logger.Info(
                                "Current Log and Exported Log has different end position. Store expored log end as block end.");
                        }

                        CurrentStatus.LastReadRecordEnd = exportedLog.End;
                    }
                }
            }
            catch (Exception e)
            {
                e.AddData("TemporaryFilePath", temporaryfilePath);
                e.AddData("OutputFilePath", outputFilePath);

                // Removes a possibly partial output so a broken file isn't left in the output
                // directory.
                FileUtil.DeleteIfExists(outputFilePath);

                logger.Info("Fail to collect current event log. File was deleted. " + outputFilePath);
                outputFilePath = string.Empty;
                throw;
            }
            finally
            {
                if (FileUtil.DeleteIfExists(temporaryfilePath))
                {
                    logger.Info("File was deleted. " + temporaryfilePath);
                }
                logger.Info(">>> End exporting current raw log. : " + logChannelName);
            }
        }

        /// <summary>
        /// Exports one archived file and renames the result to a name built from its exported end
        /// cursor. It reads from the previous end cursor when the archive contains it, and the
        /// whole file otherwise. exportedEventLog starts as the null instance and is replaced by
        /// Export. On failure any exported file is deleted and the error rethrown; the temp file is
        /// removed in the finally block.
        /// </summary>
        private void ExportArchivedLog(WindowsArchivedEventLog eventLogFile,
            string taskId,
            string serverId,
            string outputDir,
            EventLogReadStatus previousStatus,
            EventLogSession currentSession,
            out IExportedEventLog exportedEventLog)
        {
            exportedEventLog = NullExportedEventLog.GetInstance();
            string temporaryFile = Path.Combine(outputDir,
                CollectorUtil.GetTempFileName(Path.GetRandomFileName(),
                    taskId, serverId, ".archivelog_tmp"));

            try
            {
                using (new StopWatchUtil(logger, "Call ExportArchivedLog. {0}", eventLogFile.AccessPath))
                {
                    logger.Info(">>> Start exporting archived log " + eventLogFile.AccessPath + " >> " + outputDir);

                    // export full log if subtraction start position is not valid
                    var isContinuousBlock = eventLogFile.IsPositionInRange(previousStatus.LastReadRecordEnd);
                    var newerThan = isContinuousBlock
                        ? previousStatus.LastReadRecordEnd
                        : EventLogCursol.NullCursol;

                    if (isContinuousBlock)
                    {
                        logger.Info(
                            $"{Path.GetFileName(eventLogFile.AccessPath)} is continuous block. Start subtraction read. Archive:({eventLogFile.ToPositionString()}) Prev:({previousStatus.ToPositionString()}), NewLogic:{eventLogFile.IsPositionInRange(previousStatus.LastReadRecordEnd)}");
                    }

                    var result = eventLogFile.Export(temporaryFile,
                        currentSession,
                        collectSetting, newerThan, out exportedEventLog);

                    if (result.IsExportFileFail())
                    {
                        throw new IOException(
                            $"Fail to export archive raw log. : {eventLogFile.AccessPath}@{newerThan} >> {temporaryFile}");
                    }

                    if (result == ExportResult.SuccessWithoutExportedFile)
                    {
                        logger.Info("There was no additional line from last read or the log is just empty. : " +
                                    eventLogFile.AccessPath);
                        return;
                    }

                    // From here on the exporter must have produced a file; a missing one is
                    // treated as a failure.
                    if (!FileUtil.Exists(exportedEventLog.FileName))
                    {
                        throw new IOException(
                            $"Fail to export archive raw log. Tried to export but exist check failed.: {eventLogFile.AccessPath}@{newerThan} >> {temporaryFile}");
                    }

                    // Only logged; an empty export is not renamed.
                    if (result == ExportResult.SuccessButExportedFileWasEmpty)
                    {
                        logger.Info("Expoted but exported log was empty. : " + eventLogFile.AccessPath);
                    }

                    if (result == ExportResult.Success)
                    {
                        var outputFilePath =
                            Path.Combine(outputDir, GenerateOutputFileNameFunc(_targetServerName, logChannelName, exportedEventLog.End));

                        // When CollectorUtil.IsSameFile reports the temp path and output path as
                        // the same file, the rename is skipped.
                        if (CollectorUtil.IsSameFile(temporaryFile, outputFilePath))
                        {
                            logger.Info("File was already exits : " + outputFilePath);
                        }
                        else
                        {
                            // move exported file
                            exportedEventLog.Rename(outputFilePath);
                        }

                        logger.Info(
                            "Exported Arcviced Raw log file position original(" + eventLogFile.ToPositionString() +
                            ") exported(" + exportedEventLog.ToPositionString() + ")");
                    }
                }
            }
            catch (Exception e)
            {
                e.AddData("LogChannelName", logChannelName);
                e.AddData("InputFilePath", eventLogFile.AccessPath);
                e.AddData("TemporaryFilePath", temporaryFile);

                // Deletes a partly written output so a failed archive leaves nothing in outputDir;
                // the caller then evacuates the source file.
                if (exportedEventLog != NullExportedEventLog.GetInstance() &&
                    FileUtil.Exists(exportedEventLog.FileName))
                {
                    e.AddData("OutputFilePath", exportedEventLog.FileName);
                    FileUtil.DeleteIfExists(exportedEventLog.FileName);
                    logger.Info("Fail to collect archived log. File was deleted. " + exportedEventLog.FileName);
                }

                throw;
            }
            finally
            {
                FileUtil.Delete(temporaryFile);
                logger.Info("File was deleted. " + temporaryFile);
                logger.Info(">>> End exporting archived log " + eventLogFile.AccessPath + " >> " + outputDir);
            }
        }

        /// <summary>
        /// The name is a yyyyMMdd-HHmmssfff timestamp, then the record ID as eight hex digits, e.g.
        /// ID 255 gives 000000FF. Server and channel names follow, escaped for use in a file name,
        /// then the exporter's extension. The fixed-width leading fields make names sort by time,
        /// then record ID.
        /// </summary>
        private string DefaultGenerateOutFileName(string targetServerName, string channelName, EventLogCursol cursol)
        {
            return
                $"{cursol.CreateTime.ToString("yyyyMMdd-HHmmssfff")}-{cursol.EventRecordID:X8}-{PathUtil.EscapeFileName(targetServerName)}-{PathUtil.EscapeFileName(channelName)}.{collectSetting.Expoter.GetExtension()}";
        }

        /// <summary>
        /// Archives of the current log location, without the live file.
        /// </summary>
        private IEnumerable<WindowsArchivedEventLog> EnumerateEvtxFiles()
        {
            return EnumerateEvtxFiles(EventLogSavedDir,
                Path.GetDirectoryName(_eventLogPath),
                eventLogFileBaseName);
        }

        /// <summary>
        /// Lazily lists files in searchDir named Archive-&lt;base&gt;-yyyy-MM-dd-HH-mm-ss-fff.evt
        /// plus one more character, and optionally &lt;base&gt;.evtx. They are sorted by path,
        /// which is time order because the timestamp fields are zero-padded. Each is paired with
        /// the same name under originalSearchDir as its local path. Being an iterator, nothing here
        /// runs, including the directory check, until the result is enumerated.
        /// </summary>
        private IEnumerable<WindowsArchivedEventLog> EnumerateEvtxFiles(
            string searchDir, string originalSearchDir,
            string eventLogBaseName, bool includeCurrentLog = false)
        {
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendFormat(
                @"^Archive-{0}-(?<year>\d\d\d\d)-(?<month>\d\d)-(?<day>\d\d)-(?<hour>\d\d)-(?<min>\d\d)-(?<sec>\d\d)-(?<msec>\d\d\d)\.evt.$",
                eventLogBaseName);

            if (includeCurrentLog)
            {
                stringBuilder.AppendFormat(
                   @"|^{0}\.evtx$",
                   eventLogBaseName);
            }

            // Case-insensitive, so base names and extensions match regardless of letter case.
            var fileNameRegex =
                    new Regex(stringBuilder.ToString(),
                        RegexOptions.IgnoreCase | RegexOptions.Compiled);

            if (!Directory.Exists(searchDir))
            {
                throw new DirectoryNotFoundException("Could not find target directory [Path:" + searchDir + "]");
            }

            // "*.evt?" is a coarse pre-filter; the regex then keeps only names belonging to this
            // log.
            var archives =
                Directory.GetFiles(searchDir, "*.evt?")
                    .Where(aFile => fileNameRegex.IsMatch(Path.GetFileName(aFile)))
                    .OrderBy(aFile => aFile)
                    .ToList();

            // The local path is null when no original directory is given.
            foreach (var archiveAndOriginalFileName in archives
                .Select(fileName => new Pair<string, string>(fileName, string.IsNullOrEmpty(originalSearchDir) ? null : Path.Combine(originalSearchDir, Path.GetFileName(fileName))))
                )
            {
                WindowsArchivedEventLog targetEventLog;
                try
                {
                    // wait until evt file is unlocked (this means event log service finished to output the file)
                    FileUtil.WaitUntilFileIsUnLocked(archiveAndOriginalFileName.AccessPath, TimeSpan.FromMilliseconds(500), 360);

                    targetEventLog = new WindowsArchivedEventLog(archiveAndOriginalFileName.AccessPath, archiveAndOriginalFileName.LocalPath).WithExporter(collectSetting.Expoter);
                }
                catch (Exception e)
                {
                    // A file that stays locked or can't be opened is moved to the error folder and
                    // skipped, so one bad archive doesn't end the enumeration.
                    e.AddData("SearchDir", searchDir);
                    e.AddData("OriginalSearchDir", originalSearchDir);
                    e.AddData("LocalPath", archiveAndOriginalFileName.LocalPath);
                    e.AddData("AccessPath", archiveAndOriginalFileName.AccessPath);
                    EvacuateEventLogFile(e, archiveAndOriginalFileName.AccessPath, eventLogEvacuateDir, logger);
                    continue;
                }

                yield return targetEventLog;
            }
        }

        /// <summary>
        /// Moves a file that failed processing into errDir under its own name, logging the error
        /// that caused it. A failed move is logged and swallowed, so the caller's loop continues
        /// either way. The method is static, so the logger is passed in.
        /// </summary>
        private static void EvacuateEventLogFile(Exception ex, string accessLogPath, string errDir, IInternalLog logger)
        {
            LoggedIO.CheckAndCreateDirectory(errDir);
            var evacuatedPath = Path.Combine(errDir, Path.GetFileName(accessLogPath) ?? String.Empty);
            logger.LogMessage(MessageID.SharedDomain_400_2031, ex, evacuatedPath);
            try
            {
                LoggedIO.MoveFile(accessLogPath, evacuatedPath, true);
            }
            catch (Exception e)
            {
                logger.LogMessage(MessageID.SharedDomain_400_2032, e, accessLogPath);
            }
        }

        /// <summary>
        /// Deletes temporary files of this task and server for each of the three temp suffixes.
        /// Access denied on the first attempt triggers one reconnect and a single retry with
        /// firstChance false. A second denial or any other error is logged and rethrown as a
        /// use-case exception.
        /// </summary>
        private void CleanUpTemporaryFiles(string targetDir, string taskId, string serverId, bool firstChance = true)
        {
            try
            {
                logger.Info(">>>Start clean up temporary file. [Path:" + targetDir + "]");

                var temporary = new List<string>();
                // "*" takes the place of the random part, so every leftover of this task and
                // server matches.
                temporary.AddRange(Directory.GetFiles(targetDir, CollectorUtil.GetTempFileName("*", taskId, serverId, ".currentlog_tmp")));
                temporary.AddRange(Directory.GetFiles(targetDir, CollectorUtil.GetTempFileName("*", taskId, serverId, ".intermidiate_tmp")));
                temporary.AddRange(Directory.GetFiles(targetDir, CollectorUtil.GetTempFileName("*", taskId, serverId, ".archivelog_tmp")));

                foreach (var filePath in temporary)
                {
                    FileUtil.Delete(filePath);
                    logger.Info("File was deleted. [File:" + filePath + "]");
                }
            }
            catch (UnauthorizedAccessException e) when (firstChance)
            {
                logger.Info($"(Avoid possible error) There occurred an expected error (access denied for network resource). It will be retried only once after a while...  [Error:{e.ToRecursiveMessage()}]");
                ReconnectStrictly();
                // The retry has its own try, so its failure is handled by its own general catch,
                // not by this method's.
                CleanUpTemporaryFiles(targetDir, taskId, serverId, false);
            }
            catch (Exception e)
            {
                logger.LogMessage(MessageID.SharedDomain_400_2025, e, targetDir);
                throw new ALogUseCaseException(MessageID.SharedDomain_400_2025, e, targetDir);
            }
            finally
            {
                logger.Info(">>>End clean up temporary files.");
            }
        }

        /// <summary>
        /// Re-establishes the network connection to the session's server with its account; the
        /// connection object is disposed right after.
        /// </summary>
        private void ReconnectStrictly()
        {
            using (var conn = new NetConnection(_currentSession.Server, _currentSession.Account))
            {
                conn.ReconnectStrictly();
            }
        }
    }
}
