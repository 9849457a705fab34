/*
 * Finds the byte position in Oracle audit text, where records are separated by blank lines, after
 * which a record may still be incomplete. DetectTailOsV2 runs the scan over the end of a file and
 * returns an absolute file offset. DetectTailString runs the same scan over a given string and
 * returns the byte length of its unfinished tail. GetRowLength reads the number that follows a
 * LENGTH marker.
 */
using System;


namespace ALog.Domain.LogTargets.Oracle.Collector.FTP
{
    public static class AlogLogOutSt
    {
        //V$DIAG_INFOのAdump Ver.2
        /// <summary>
        /// DetectTailOsV2
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="enc"></param>
        /// <returns></returns>
        public static Int64 DetectTailOsV2(string filename, System.Text.Encoding enc)
        {
            string str;
            Int64 size;
            Int64 buffersize = 0;
            Int64 offset = 0;

            using (var fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                size = fs.Length;
                // Only the last 8192 bytes, or the whole file if shorter, are decoded, so the
                // boundary found always lies inside that window.
                buffersize  = (fs.Length < 8192) ? fs.Length : 8192;
                fs.Seek(- buffersize , System.IO.SeekOrigin.End);

                using (var sr = new System.IO.StreamReader(fs,enc))
                {
                    str = sr.ReadToEnd();
                }
            }
            var list = str.Split('\n');

            long lines = 0;
            bool execISQL = false;
            // A single empty line ends a record, and the bytes counted so far plus that line's
            // newline move into offset. Two empty lines in a row, as at text ending in "\n\n", add
            // the counted bytes without the extra newline. Bytes after the last such boundary stay
            // in lines and are never added.
            foreach (var line in list)
            {
                if (line.Length == 0)
                {
                    if (execISQL)
                    {
                        offset += lines;
                        lines = 0;
                        execISQL = false;
                    }
                    else
                        execISQL = true;

                    continue;
                }
                else
                {
                    if (execISQL)
                    {
                        offset += lines + 1;
                        lines = 0;
                        execISQL = false;
                    }

                    lines += enc.GetByteCount(line) + 1;
                }
            }
            // Example: the 5-byte file "A\n\nB\n" gives offset 3, the start of "B", so the result
            // is 5 - 5 + 3 = 3.
            return size - buffersize + offset;
        }

        //V$DIAG_INFOのAdump  Ver.1
        const string C_Target_String1 = "LENGTH:";
        const string C_Target_String2 = "LENGTH :";

        /// <summary>
        /// GetRowLength
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        static Int64 GetRowLength(string target)
        {
            int idx;
            foreach (string ts in new string[] { C_Target_String1, C_Target_String2 })
            {
                idx = target.IndexOf(ts, StringComparison.Ordinal);
                if (idx >= 0)
                {
                    try
                    {
                        String reststr = target.Substring(idx + ts.Length);
                        // Spaces and quotes around the value are dropped, so LENGTH: "123" yields
                        // 123; a value that fails to convert ends the search with 0 without trying
                        // the second marker.
                        String valuestr = reststr.Trim(' ', '"', '\'');
                        Int64 retnum = Convert.ToInt64(valuestr);
                        return retnum;
                    }
                    catch (System.Exception)
                    {
                        //正常に読み込めなかった場合
                        break;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// DetectTailString
        /// </summary>
        /// <param name="target"></param>
        /// <param name="enc"></param>
        /// <returns></returns>
        public static int DetectTailString(string target, System.Text.Encoding enc)
        {
            int offset = 0;

            var list = target.Split('\n');

            int lines = 0;
            bool execISQL = false;
            foreach (var line in list)
            {
                if (line.Length == 0)
                {
                    if (execISQL)
                    {
                        offset += lines;
                        lines = 0;
                        execISQL = false;
                    }
                    else
                        execISQL = true;

                    continue;
                }
                else
                {
                    if (execISQL)
                    {
                        offset += lines + 1;
                        lines = 0;
                        execISQL = false;
                    }

                    lines += enc.GetByteCount(line) + 1;
                }
            }

            // The result is the byte count after the last record boundary; e.g. "A\n\nB\n" is 5
            // bytes with offset 3, giving 2.
            return enc.GetByteCount(target) - offset;
        }
    }
}
