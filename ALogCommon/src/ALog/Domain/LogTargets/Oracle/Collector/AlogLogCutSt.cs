/*
 * Finds where a partly written XML audit log last ends cleanly, and reads the session id from its
 * header. DetectTailXmlV2 and DetectTailString both walk the lines backwards from the end. They
 * add up the encoded byte size of each line, plus one for its newline, until a line containing
 * "</AuditRecord>" appears. The first turns this into an offset within a file; the second returns
 * the byte count to cut from a string. GetSessionIdFromXml reads the OS_Process element, falling
 * back to the file name when the element is absent.
 */
using System;
using System.Text;
using System.IO;

namespace ALog.Domain.LogTargets.Oracle.Collector
{
        public static class AlogLogCutSt
    {
        /* ログファイル異常終了判定 v2 */
        public static long DetectTailXmlV2(string filename, System.Text.Encoding enc)
        {
            string content;

            /* ファイルの末尾から８Ｋ分を（読めるだけ）読み込む */
            long fsize;
            using (System.IO.FileStream fs = new System.IO.FileStream(filename, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                fsize = fs.Length;
                // Only the last 8192 bytes, or the whole file if it is smaller, are decoded, so a
                // closing tag further back is not found.
                fs.Seek(-(fs.Length < 8192 ? fs.Length : 8192), System.IO.SeekOrigin.End);
                using (System.IO.StreamReader sr = new System.IO.StreamReader(fs, enc))
                {
                    content = sr.ReadToEnd();
                }
            }

            /* 切りとりサイズを計算 */
            string[] lns;
            // Splitting on '\n' alone keeps any '\r' in each line, so its byte is counted as well.
            lns = content.Split('\n');
            System.Array.Reverse(lns);
            int shrinksize;
            shrinksize = 0;
            foreach (string ln in lns)
            {
                if (ln.Contains("</AuditRecord>"))
                {
                    break;
                }
                // The +1 stands for the newline before each line. E.g. in ASCII
                // "A</AuditRecord>\nB\n" splits into "A</AuditRecord>", "B" and "", giving 3, so
                // 18 - 3 = 15, just after the closing tag.
                shrinksize += enc.GetByteCount(ln) + 1;
            }

            /* 切りとりサイズを伝える */
            return fsize - shrinksize;
        }

        /* ログファイル異常終了判定文字列 */
        public static int DetectTailString(string target, System.Text.Encoding enc)
        {
            string[] lns;
            lns = target.Split('\n');
            System.Array.Reverse(lns);
            int cutsize;
            cutsize = 0;
            foreach (string ln in lns)
            {
                if (ln.Contains("</AuditRecord>"))
                {
                    break;
                }
                // Same count as DetectTailXmlV2, but the result is the number of trailing bytes to
                // drop rather than an offset.
                cutsize += enc.GetByteCount(ln) + 1;
            }
            return cutsize;
        }

        public static string GetSessionIdFromXml(string fileHead, string filename)
        {
            if (fileHead.IndexOf("<OS_Process>", StringComparison.Ordinal) < 0)
            {
                var sessionSource = default(string);
                // Without an OS_Process element the id comes from the file name, and a failure
                // there raises ALogSystemException.
                if (!Collector.FILE.AlogFunc.GetSessionIdFromFilename(filename, out sessionSource))
                {
                    throw new ALog.Domain.Common.ALogSystemException(ALog.Domain.Common.MessageID.AlogCollector_FailedLogic, new[] { filename });
                }
                return sessionSource;
            }
            // Takes the text between the first opening tag and the first closing tag. A missing
            // closing tag gives a negative length, and Substring throws.
            var owner = fileHead.Substring(fileHead.IndexOf("<OS_Process>", StringComparison.Ordinal) + "<OS_Process>".Length, fileHead.IndexOf("</OS_Process>", StringComparison.Ordinal) - fileHead.IndexOf("<OS_Process>", StringComparison.Ordinal) - "<OS_Process>".Length);
            // <OS_Process>11.2.0.1.0: 5168~5175</OS_Process> case
            if (owner.IndexOf(":", StringComparison.Ordinal) > -1)
            {
                // Returns everything after the first colon, so " 5168~5175" keeps its leading
                // space.
                return owner.Substring(owner.IndexOf(":", StringComparison.Ordinal) + 1);
            }
            //<OS_Process>4648</OS_Process> case
            return owner;
        }

    }
}
