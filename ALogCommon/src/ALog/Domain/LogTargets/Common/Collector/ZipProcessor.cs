/*
 * Produces one archive per input file with DotNetZip, or copies an input unchanged. Both paths
 * skip all work when the destination already exists and then report a size of 0. ProcessFile
 * stores the input and any additional files at the archive root. It adds the matching metadata
 * string as the input entry's comment and sums each entry's compressed size from save-progress
 * events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Ionic.Zip;
using Ionic.Zlib;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;

namespace ALog.Domain.LogTargets.Common.Collector {
    public class ZipProcessor {
        IInternalLog logger { get; }
        string Temp { get; }

        /// <summary>
        /// Defaults to BestSpeed. Set it before ProcessFile to change how hard entries are
        /// compressed.
        /// </summary>
        public CompressionLevel CompressionLevel { get; set; } = CompressionLevel.BestSpeed;

        public ZipProcessor(IInternalLog logger, string temp) {
            this.logger = logger;
            Temp = temp;
        }

        // FileInfo -> raw file
        public SimpleFileInfo ProcessFile(FileInfo inputFileFi, string dstFilePath, List<RawLogMetaData> metaDataList = null, List<System.IO.FileInfo> additionalFiles = null) {
            // The base name is used both for the log text and for matching metadata by
            // LogFileName.
            var inputFileName = inputFileFi.FullName;
            var inputFileBase = System.IO.Path.GetFileName(inputFileName);
            SimpleFileInfo simpleFileInfo;
            // An existing destination is never overwritten. A size of 0 is reported, so it adds
            // nothing to encoded totals.
            if (FileUtil.Exists(dstFilePath)) {
                simpleFileInfo = new SimpleFileInfo() {
                    Path = dstFilePath,
                    Size = 0L
                };
            } else {
                using (new StopWatchUtil(logger, "Zipping event log file. : " + inputFileBase)) {
                    using (var zip = new ZipFile(dstFilePath, Encoding.UTF8)) {
                        long compressedSize = 0L;
                        // Adds each entry's compressed size once that entry has been written,
                        // which includes the additional files.
                        zip.SaveProgress += (sender, e) => {
                            if (e.EventType == ZipProgressEventType.Saving_AfterWriteEntry) {
                                compressedSize += e.CurrentEntry?.CompressedSize ?? 0;
                            }
                        };
                        // The temp folder is created on every call, because the library stages the
                        // archive there while saving.
                        LoggedIO.CheckAndCreateDirectory(Temp);
                        zip.TempFileFolder = Temp;
                        zip.UseZip64WhenSaving = Zip64Option.AsNecessary;
                        zip.CompressionLevel = CompressionLevel;
                        // -1 turns off the library's parallel deflate.
                        zip.ParallelDeflateThreshold = -1;
                        // The empty directory path places the file at the archive root under its
                        // base name.
                        var entry = zip.AddFile(inputFileName, "");
                        var metaData = metaDataList?.FirstOrDefault(md => md.LogFileName.EqualsCI(inputFileBase));
                        if (metaData != null) {
                            // Only the main entry gets the metadata comment; additional files do
                            // not.
                            entry.Comment = metaData.ToMetaDataString();
                        }
                        if (additionalFiles != null) {
                            foreach (var additionalFile in additionalFiles) {
                                zip.AddFile(additionalFile.FullName, "");
                            }
                        }

                        // The progress handler fires during Save, so compressedSize is final only
                        // after this call.
                        zip.Save();

                        // Raw bytes for the log line: a 10 MB input plus two 1 MB additional files
                        // gives 12 MB.
                        long totalSize = inputFileFi.Length + (additionalFiles?.Sum(f => f.Length) ?? 0);
                        logger.Info($"Zip file was added. {inputFileName} >> {dstFilePath}\tSize:{totalSize}\tZipSize:{compressedSize}");

                        simpleFileInfo = new SimpleFileInfo() {
                            Path = dstFilePath,
                            Size = compressedSize
                        };
                    }
                }
            }
            return simpleFileInfo;
        }

        // bypass
        public SimpleFileInfo BypassFile(FileInfo inputFileFi, string dstFilePath) {
            // An existing destination is left untouched and reported with size 0. Otherwise the
            // copy is reported with the original file's length.
            if (FileUtil.Exists(dstFilePath)) {
                return new SimpleFileInfo() {
                    Path = dstFilePath,
                    Size = 0L
                };
            } else {
                FileUtil.Copy(inputFileFi.FullName, dstFilePath);
                logger.Info($"Zip file was bypassed. {inputFileFi.FullName} >> {dstFilePath}\tZipSize:{inputFileFi.Length}");
                return new SimpleFileInfo() {
                    Path = dstFilePath,
                    Size = inputFileFi.Length
                };
            }
        }
    }
}
