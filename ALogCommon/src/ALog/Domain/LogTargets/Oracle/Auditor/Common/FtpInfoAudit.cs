/*
 * Plain settable holder for FTP connection settings: the connection type, a port kept as a string,
 * a root path, a user name and a password, with no checks.
 */
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Oracle.Auditor.Common
{
    public class FtpInfoAudit
    {
        public ALog.Domain.Common.FtpRequest.FtpConnectionType FtpType { get; set; }
        public string PortNo { get; set; }
        public string FtpRootPath { get; set; }
        public string User { get; set; }
        public string PW { get; set; }
    }
}
