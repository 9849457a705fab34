/*
 * Holds one process row: spid, user name, and a newer file's name and date text.
 */
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class VProcessItem
    {
        public String spid;
        public String username;

        public String newerFileName;
        public String newerFileDt;
    }
}
