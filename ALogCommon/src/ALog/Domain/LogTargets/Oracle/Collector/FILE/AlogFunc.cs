/*
 * Derives a session id from a file name by counting its underscores.
 */
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.FTP;
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.FILE
{
    public static class AlogFunc
    {
        /// <summary>
        /// With one underscore, the id is the text up to the next dot, so ora_1234.trc gives 1234.
        /// With more, it is the segment before the last underscore, so a_b_c.trc gives b. With
        /// none, pid is empty and the result is false.
        /// </summary>
        public static bool GetSessionIdFromFilename(String filename, out String pid)
        {
            int cnt = CountChar(filename,"_");
            if (cnt == 1)
            {
                pid = filename.Split('_')[1];
                pid = pid.Split('.')[0];
            }
            else if (cnt > 1)
            {
                pid = filename.Split('_')[cnt - 1];
            }
            else
            {
                pid = "";
                return false;
            }

            return true;
        }
        private static int CountChar(string str, string searchChar)
        {
            return str.Length - str.Replace(searchChar, "").Length;
        }
    }
}
