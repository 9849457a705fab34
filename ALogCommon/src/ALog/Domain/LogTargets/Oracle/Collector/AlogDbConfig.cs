/*
 * Maps an Oracle version string to a trace format identifier, and checks the FTP settings used to
 * fetch trace files. GetFormatVerId normalises the version and scans an ascending table.
 * CheckFtpItems sets the transfer-mode flags on a TargetDb and rejects incomplete FTP settings.
 */
using System;
using System.Collections.Generic;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.Common;

namespace ALog.Domain.LogTargets.Oracle.Collector
{
    public static class AlogDbConfig
    {
        public static eFormatVerId GetFormatVerId(string DBVersion)
        {
            // Rows must stay in ascending order of verstr. The final row, whose verstr is null, is
            // the sentinel that ends the scan below.
            List<VerTbl> verTbls = new List<VerTbl>();
            verTbls.Add(new VerTbl { verstr = "10.01.00.00.00", fmtverid = eFormatVerId.FORMAT_VER10_1 });
            verTbls.Add(new VerTbl { verstr = "10.02.00.04.07", fmtverid = eFormatVerId.FORMAT_VER10_2_0_4_7 });
            verTbls.Add(new VerTbl { verstr = "11.01.00.00.00", fmtverid = eFormatVerId.FORMAT_VER11_1 });
            verTbls.Add(new VerTbl { verstr = "11.02.00.00.00", fmtverid = eFormatVerId.FORMAT_VER11_2 });
            verTbls.Add(new VerTbl { verstr = "12.01.00.01.00", fmtverid = eFormatVerId.FORMAT_VER12_1 });
            verTbls.Add(new VerTbl { verstr = "12.02.00.01.00", fmtverid = eFormatVerId.FORMAT_VER12_2 });
            verTbls.Add(new VerTbl { verstr = null, fmtverid = 0 });

            // The version needs at least five dot-separated integer parts, or indexing or
            // int.Parse throws. Each part is padded to two digits so that plain string comparison
            // orders versions; e.g. "11.2.0.4.0" becomes "11.02.00.04.00".
            string[] verary = DBVersion.Split('.');
            string ver = string.Format("{0:00}.{1:00}.{2:00}.{3:00}.{4:00}",
                                    int.Parse(verary[0]),
                                    int.Parse(verary[1]),
                                    int.Parse(verary[2]),
                                    int.Parse(verary[3]),
                                    int.Parse(verary[4]));

            eFormatVerId retval = eFormatVerId.FORMAT_VER_OTHER;
            // Keeps the format of the last row not greater than the version. "11.02.00.04.00"
            // passes the 11.2 row and stops at 12.1, giving FORMAT_VER11_2. A version below 10.1
            // keeps FORMAT_VER_OTHER.
            for (int i = 0; verTbls[i].verstr != null; i++)
            {
                if (ver.CompareTo(verTbls[i].verstr) < 0)
                    break;
                retval = verTbls[i].fmtverid;
            }

            return retval;
        }
        public static void CheckFtpItems(TargetDb targetdb, FtpInfo ftpinfo)
        {
            // With no FTP settings, the flags on targetdb are left unchanged.
            if (ftpinfo == null)
                return;

            if (ftpinfo.FtpType == ALog.Domain.Common.FtpRequest.FtpConnectionType.FTP)
            {
                targetdb.isFtp = true;
                targetdb.isSFtp = false;
            }
            else if (ftpinfo.FtpType == ALog.Domain.Common.FtpRequest.FtpConnectionType.SFTP)
            {
                targetdb.isFtp = false;
                targetdb.isSFtp = true;
            }
            else
            {
                throw new ArgumentException();
            }

            // This check runs after the flags are set, so a throw here leaves targetdb already
            // marked FTP or SFTP.
            if (ftpinfo.hostname == null || ftpinfo.PortNo == null || ftpinfo.User == null || ftpinfo.PW == null)
            {
                throw new ArgumentException();
            }
        }

    }
}
