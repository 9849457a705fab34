/*
 * Pairs a file name with its last-modified date and time.
 */
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common {
    //////////////////////////////////////////////////////////
    public class FtpFile
    {
        public String FileName = null;
        public DateTime LastModifiedDateTime;
    }
}
