/*
 * SeekItem records, per file name, a seek position, timestamp text, spid and a deletion flag that
 * starts at 0. FtpFileNameReader holds cursor state over a list of names.
 */
using System;

namespace ALog.Domain.LogTargets.Oracle.Collector.Common
{
    public class SeekItem
    {
        public String filename;
        public String timestamp;
        public Int64 seekpos;
        public String spid;

        public int flgDel = 0;

    }

    /// <summary>
    /// FTP関連構造体定義
    /// </summary>
    public class FtpFileNameReader
    {
        public FtpFileInfo fileinfo;
        public String srch_ext;
        public int nowfileidx;
        public int nowfilecount;
        public string getfilestr;
        public string[] getfilelist;
    }

}
