/*
 * Decides whether a collected trace file may be deleted. Names starting with R_ are kept, as are
 * files modified after param.fmtdate. Otherwise the SeekItem's spid is looked up in the
 * GetVProcess list: a file with no matching process is deletable, and one with a matching process
 * is deletable only if its name does not end with that process's newerFileName.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;
using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace ALog.Domain.LogTargets.Oracle.Collector.DB
{
    public static class AlogProcessSt
    {
        public static bool IsDeleteTarget(OraGetParam param, List<VProcessItem> items, 
            string filename, SeekItem item, List<FtpFile> FtpFileList)
        {
            //リモートファイルのトレースファイルズを再収集するときは常にFalse
            if (filename.Substring(filename.LastIndexOf(@"\", StringComparison.Ordinal) + @"\".Length, 2).Equals("R_", StringComparison.Ordinal))
            {
                return false;
            }

            DateTime fileLastModifiedDateTime = DateTime.MinValue;
            // If several entries share the name, the last one's time wins. With no entry the time
            // stays MinValue, which never exceeds fmtdate.
            foreach (FtpFile item_ftp in FtpFileList)
            {
                if (item_ftp.FileName == filename)
                {
                    fileLastModifiedDateTime = item_ftp.LastModifiedDateTime;
                }
            }

            //リモートファイルの最終更新時刻が処理実行開始時刻よりも新しいファイルは対象とする。
            if (fileLastModifiedDateTime > param.fmtdate)
            {
                return false;
            }

            //V$Process情報
            VProcessItem item2 = SrchProcessInfo(items, item.spid);

            if (item2 == null)
                return true;
            return (filename.Substring(filename.Length - item2.newerFileName.Length, item2.newerFileName.Length).CompareTo(item2.newerFileName) != 0);
        }

        public static VProcessItem SrchProcessInfo(List<VProcessItem> items, string spid)
        {
            foreach (VProcessItem item in items)
            {
                if (item.spid == spid)
                {
                    return item;
                }
            }
            return null;
        }
    }

}
