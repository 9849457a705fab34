/*
 * Splits a text file line by line into parts of roughly a given byte size, re-encoding each line
 * with the chosen encoding. Callers configure it fluently. A name creator is required; it builds
 * each part's path from the original path and a zero-based part index. An optional deleter removes
 * the original after success, or the finished parts after a failure. A file smaller than the
 * threshold is left alone and yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ALog.Domain.Common.Utilities
{
    public class FileDivider
    {
        private readonly string originalFilePath;
        private readonly Encoding fileEncoding;
        /// <summary>
        /// When true, empty lines are left out of the parts and do not count toward their size.
        /// </summary>
        private bool isOmitBlankLine;
        private Func<string, int, string> fileNameCreator;
        private Action<string> fileDeleter;
        /// <summary>
        /// Kept as a field so the failure handler can report which part was being written.
        /// </summary>
        private string currentDividedFileName;

        public FileDivider(string originalFilePath, Encoding fileEncoding = null)
        {
            this.originalFilePath = originalFilePath;
            // Without an explicit encoding, the file is read and the parts are written as UTF-8
            // with no byte order mark.
            this.fileEncoding = fileEncoding ?? new UTF8Encoding(false);
            this.fileNameCreator = null;
            this.fileDeleter = null;
        }

        public FileDivider WithConfig(bool _isOmitBlankLine = false)
        {
            this.isOmitBlankLine = _isOmitBlankLine;

            return this;
        }

        public FileDivider WithFileNameCreator(Func<string, int, string> _fileNameCreator)
        {
            this.fileNameCreator = _fileNameCreator;

            return this;
        }

        public FileDivider WithDeleter(Action<string> _fileDeleter)
        {
            this.fileDeleter = _fileDeleter;

            return this;
        }

        public List<string> Divide(long divideSize, long divideThreshold)
        {
            var file = new FileInfo(originalFilePath);
            var dividedFilePaths = new List<string>();
            var line = string.Empty;

            if (this.fileNameCreator == null)
            {
                throw new ArgumentException(
                    "Need to have FileNameCreator by using WithFileNameCreator() function.");
            }

            if (file.Exists == false)
            {
                throw new FileNotFoundException("Divide target was not found.", originalFilePath);
            }

            var fileSize = file.Length;
            // A file whose size equals the threshold is still divided; a smaller one returns an
            // empty list and the deleter is not called.
            if (IsToBeDivide(fileSize, divideThreshold) == false)
            {
                return dividedFilePaths;
            }

            try
            {
                // Holds the bytes written to finished parts, used as an estimate of how far the
                // reader has got.
                var previousReadBytes = 0;
                using (var sr = new StreamReader(originalFilePath, this.fileEncoding))
                {
                    // Each line is counted with a two-character CR LF terminator in the chosen
                    // encoding, which is 2 bytes in UTF-8.
                    var newLineByteSize = this.fileEncoding.GetByteCount(new char[] { '\r', '\n' });

                    while (sr.EndOfStream == false)
                    {
                        this.currentDividedFileName = this.fileNameCreator(originalFilePath, dividedFilePaths.Count);

                        var writtenByteSize = 0;

                        // When the estimated unread remainder (file length minus bytes already
                        // written) is at most the threshold, this part takes all remaining lines
                        // instead of being cut at divideSize.
                        var ignoreDivide = sr.BaseStream.Length - previousReadBytes <= divideThreshold;

                        using (var sw = new StreamWriter(this.currentDividedFileName, false, this.fileEncoding))
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (this.isOmitBlankLine && string.IsNullOrEmpty(line))
                                {
                                    continue;
                                }

                                sw.WriteLine(line);

                                writtenByteSize += this.fileEncoding.GetByteCount(line) + newLineByteSize;

                                // A part is closed only after a line pushes it past divideSize, so
                                // it can exceed divideSize by up to one line; e.g. with divideSize
                                // 100 and 60-byte lines a part gets two lines (60, then 120).
                                if (writtenByteSize > divideSize && ignoreDivide == false)
                                {
                                    previousReadBytes = previousReadBytes + writtenByteSize;
                                    break;
                                }
                            }

                            sw.Close();

                            // Only parts that were closed are recorded; the outer loop starts a
                            // new part while the reader still has data.
                            dividedFilePaths.Add(this.currentDividedFileName);
                        }
                    }
                }

                // The original is handed to the deleter only after every part has been written.
                this.fileDeleter?.Invoke(originalFilePath);

                return dividedFilePaths;
            }
            catch (Exception ex)
            {
                // The source path, the number of finished parts, the part in progress and the last
                // line read are attached before cleanup.
                ex.AddData("DivideSourceFile", originalFilePath);
                ex.AddData("DivideCount", dividedFilePaths.Count);
                ex.AddData("CurrentDividingFile", currentDividedFileName);
                ex.AddData("FailLine", line);

                try
                {
                    // Only parts already in the list go to the deleter, and errors while deleting
                    // them are ignored so that the original exception is the one rethrown.
                    dividedFilePaths.ForEach(item =>
                    {
                        var path = item;
                        this.fileDeleter?.Invoke(path);
                    });
                }
                catch (Exception)
                {
                    //do nothing
                }

                throw;
            }
        }

        private bool IsToBeDivide(long fileSize, long thresholdSize)
        {
            return thresholdSize <= fileSize;
        }
    }
}
