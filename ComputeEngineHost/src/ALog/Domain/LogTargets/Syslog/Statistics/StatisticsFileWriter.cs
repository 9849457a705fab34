/*
 * Writes a collector's rows to a CSV file and archives older copies. Write renders every row into
 * a randomly named file in the temp folder, copies it over the target path, and then deletes the
 * temp file; any failure is logged and never thrown. Rotate copies the current file into an "old"
 * folder beside it under a timestamped name, then deletes all but the nine newest backups. A null
 * or empty file path turns Write into a no-op, but Rotate performs no such check.
 */
namespace ALog.Domain.LogTargets.Syslog.Statistics
{
    using System;
    using System.Linq;
    using ALog.Domain.Common;
    using ALog.Domain.Common.Utilities;
    using System.IO;
    using CsvHelper;
    using CsvHelper.Configuration;
    using System.Text;

    public class StatisticsFileWriter
    {
        /// <summary>
        /// The number of backups SweepBackupFiles keeps, counted by last write time.
        /// </summary>
        private const int MaxBackUpFiles = 9;
        private const string OldFileFolderName = "old";
        private const int DefaultIOOnRetryCount = 10;

        private readonly IReceiveDataStatisticCollector collector;
        private readonly string filePath;
        private readonly string tempFolder;
        private readonly IInternalLog logger;
        private readonly Action writeFunc;

        private readonly object lockObj = new object();

        public StatisticsFileWriter(IReceiveDataStatisticCollector collector, string filePath, string tempFolder, IInternalLog logger)
        {
            this.logger = logger;
            this.collector = collector;
            this.filePath = filePath;
            this.tempFolder = tempFolder;
            // A null delegate is how Write skips output when no path is configured.
            this.writeFunc = !string.IsNullOrEmpty(this.filePath) ? new Action(WriteInternal) : null;
        }

        public void Rotate()
        {
            logger.Info($"Rotate StatisticsFile [File:{this.filePath}]");
            RotateExistingFile(MaxBackUpFiles, this.filePath, this.logger);
        }

        private static void RotateExistingFile(int maxNum, string filePath, IInternalLog logger)
        {
            // When the path has no directory part, the backup folder is "old" relative to the
            // current directory.
            var backupFolderPath = Path.Combine(Path.GetDirectoryName(filePath) ?? String.Empty, OldFileFolderName);
            DirectoryUtil.CreateIfNotExists(backupFolderPath);

            var baseFileName = Path.GetFileNameWithoutExtension(filePath);
            var extension = Path.GetExtension(filePath);

            var backupFilePath = CreateBackupFilePath(
                                    backupFolderPath,
                                    baseFileName,
                                    extension);

            // The file is copied, not moved, so the live file stays in place until the next Write
            // overwrites it.
            if (FileUtil.Exists(filePath))
            {
                LoggedIO.CopyFile(filePath, backupFilePath, true, 1, 3, logger);
            }

            // The sweep runs even when no copy was made.
            SweepBackupFiles(baseFileName, extension, backupFolderPath, maxNum);
        }

        /// <summary>
        /// Names have one-second precision; on a collision the method waits one second and tries
        /// again. Rotate passes no onError, so if ten retries in a row find the name taken it
        /// throws IOException. With onError, the callback runs on each further collision and
        /// retrying continues.
        /// </summary>
        private static string CreateBackupFilePath(
        string backupFolderPath,
        string baseFileName,
        string extension,
        Action onError = null,
        int retryCount = DefaultIOOnRetryCount)
        {
            // The dot before the timestamp gives names like stats.<timestamp>.csv, which is the
            // shape SweepBackupFiles matches.
            var s = Path.Combine(backupFolderPath,
                    $"{baseFileName}{TimeUtil.Now():.yyyy-MM-dd-HH-mm-ss}{extension}");

            if (!FileUtil.Exists(s))
            {
                return s;
            }
            else
            {
                if (retryCount <= 0)
                {
                    if (onError == null)
                    {
                        throw new IOException("Failed to create a temporal file name.");
                    }
                    else
                    {
                        onError();
                    }
                }
                System.Threading.Thread.Sleep(1000);
                return CreateBackupFilePath(backupFolderPath, baseFileName, extension, onError,
                    retryCount: retryCount - 1);
            }
        }

        private static void SweepBackupFiles(string baseFileName, string extension, string backupFolderPath
        , int maxRolloverFiles)
        {
            // Any file named base.<anything>.ext in the folder counts toward the limit, whether or
            // not Rotate created it.
            var wildcardFileNameForGetFiles = $"{baseFileName}.*{extension}";
            // Files are sorted newest first, the first maxRolloverFiles are kept, and the rest are
            // deleted.
            var target = new DirectoryInfo(backupFolderPath).GetFiles(wildcardFileNameForGetFiles)
                            .AsEnumerable()
                            .OrderByDescending(fi => fi.LastWriteTime)
                            .Skip(maxRolloverFiles);
            foreach (var fileInfo in target)
            {
                fileInfo.Delete();
            }
        }

        private static string MakeRotateFileName(int no, string baseFileName) => $"{baseFileName}.{no:D3}";

        public void Write()
        {
            this.writeFunc?.Invoke();
        }

        private void WriteInternal()
        {
            var tempPath = "";

            try
            {
                // Rows are rendered into a temporary file first, so the target is replaced only
                // after the writer has been closed.
                tempPath = Path.Combine(this.tempFolder, System.IO.Path.GetRandomFileName());
                using (FileStream fs = new FileStream(tempPath, FileMode.Create, FileAccess.Write, FileShare.Read))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.UTF8))
                    {

                        // No header row is written, and every field is quoted.
                        var conf = new Configuration()
                        {
                            HasHeaderRecord = false,
                            Quote = '"',
                            ShouldQuote = (s, c) => true,
                        };

                        CsvWriter csvWriter = new CsvWriter(sw, conf);

                        // This lock serializes only this writer's own calls; the collector's Print
                        // takes its own lock as well.
                        lock (lockObj)
                        {
                            foreach (var row in collector.Print())
                            {
                                foreach (var col in row)
                                {
                                    csvWriter.WriteField(col);
                                }
                                csvWriter.NextRecord();
                            }
                        }
                    }
                }

                // If the copy throws, the delete is skipped and the temporary file stays in the
                // temp folder.
                FileUtil.Copy(tempPath, this.filePath, true, 1, 3);
                FileUtil.DeleteIfExists(tempPath);
            }
            catch (Exception ex)
            {
                // Exceptions are caught and logged here, so callers of Write cannot tell that the
                // write failed.
                this.logger.Info($"Could not output statistic file. [File:{this.filePath}] [Temp:{tempPath}] [Reason:{ex.Message}]");
            }
        }
    }


}
