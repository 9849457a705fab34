/*
 * Downloads audit files from a remote server into the local work directory and deletes files
 * there, all through the shared FtpClient. A FileListup listing feeds one of two paths.
 * FtpFileDownload records every attempted file in FtpFileList and counts attempts and failures. On
 * the removal path, FtpFileNameReader_Init wraps the listing in a reader that FtpDeleteFile turns
 * into one batched delete. AddFtpDeleteTarget either deletes a single file at once or appends its
 * name to a deletion list file.
 */
using System;
using System.Collections.Generic;

using ALog.Domain.Common;
using ALog.Domain.Common.FtpRequest;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.Common;

namespace ALog.Domain.LogTargets.Oracle.Collector.FTP
{
    public class AlogFtp
    {
        private OraGetParam mParam;

        public string g_remotedir;
        /// <summary>
        /// Every attempted download is added, whether it succeeded or not; the log classes pass
        /// this list to AlogProcessSt.IsDeleteTarget.
        /// </summary>
        public List<FtpFile> FtpFileList = new List<FtpFile>();
        public FtpClient mFtpClient;

        /// <summary>
        /// FTPで転送したターゲットの総数
        /// </summary>
        public Int64 TotalDownloadFileNum = 0;
        /// <summary>
        /// FTPで転送に失敗したターゲットの総数
        /// </summary>
        public Int64 TotalDownloadFileNum_Fail = 0;

        public AlogFtp(OraGetParam param, FtpClient ftpclient)
        {
            this.mParam = param;
            // Replaces the listing info on the shared parameter object, so every holder of the
            // same OraGetParam sees type 1 after construction.
            this.mParam.mFtpInfo.listinfo = new FtpFileInfo { type = 1 };
            this.mFtpClient = ftpclient;
        }

        //追加
        public void AddFtpDeleteTarget(FtpInfo ftpinfo, string folder, string filename, Boolean remote_use)
        {
            // With remote use the file is deleted right away; otherwise its name is appended, one
            // per line in SystemEnc, to the deletion list file named by ftpinfo.
            if (remote_use)
            {
                mFtpClient.DeleteFile(folder, new List<string> { filename });
            }
            else
            {
                FileUtil.AppendAllText(ftpinfo.deletetargetfile, filename + Environment.NewLine, mParam.SystemEnc);
            }
        }

        #region ファイル名取得
        public FtpFileNameReader FtpFileNameReader_Init(out FtpFileNameReader reader, FtpFileInfo fileinfo, string srch_ext)
        {
            reader = new FtpFileNameReader
            {
                fileinfo = fileinfo,
                srch_ext = srch_ext
            };
            return reader;
        }
        #endregion
        #region ファイルの一括delete

        public void FtpDeleteFile(string folder, FtpFileNameReader reader)
        {
            // While the reader's index is below its count, only the index advances; the delete
            // batch runs only once the index has reached the count.
            if (reader.nowfileidx < reader.nowfilecount)
                reader.nowfileidx++;
            else
            {
                reader.getfilestr = "";

                List<string> aa = new List<string>();
                foreach (string s in reader.fileinfo.ftpfiles)
                {
                    // The extension test is a case-insensitive substring match, so ".aud" selects
                    // both "x.AUD" and "x.aud.rn".
                    if (!s.ToUpper().Contains(reader.srch_ext.ToUpper()))
                        continue;

                    if (folder == null)
                    {
                        aa.Add(s);
                    }
                    else
                    {

                        // For a Windows host the name gets the upper-cased folder and a slash,
                        // e.g. folder "adump" and file "a.aud" give "ADUMP/a.aud"; other hosts get
                        // the bare name.
                        if (mParam.OSType == OS_TYPE.WINDOWS)
                        {
                            aa.Add(folder.ToUpper() + "/" + s);
                        }
                        else
                        {
                            aa.Add(s);
                        }
                    }
                }

                // With no matching names nothing is deleted, and the reader's index and count stay
                // as they were.
                if (aa.Count < 1) return;
                mFtpClient.DeleteFile(folder, aa);

                // After the delete the reader holds the batch size as its count and 1 as its
                // index.
                reader.nowfileidx = 0;
                reader.nowfilecount = aa.Count;
                reader.nowfileidx++;
            }
        }

        #endregion

        #region downloadリスト作成
        public void FtpFileDownload(string ChildFolder, List<string> ftpfiles, string suffix)
        {
            foreach (var file in ftpfiles)
            {
                // The suffix test is ordinal, case-sensitive and uses EndsWith, so ".lol" does not
                // pick up "a.lol.rn"; that file is taken only by the ".lol.rn" pass.
                if (!file.EndsWith(suffix, StringComparison.Ordinal)) continue;
                FtpFile ftpfile = new FtpFile
                {
                    FileName = file
                };
                // The attempt is counted before the download, and a failure is counted separately.
                TotalDownloadFileNum++;
                if (!mFtpClient.DownloadFile(file, mParam.mFtpInfo.LocalDir + @"\" + file, ChildFolder, out ftpfile.LastModifiedDateTime))
                {
                    TotalDownloadFileNum_Fail++;
                }
                this.FtpFileList.Add(ftpfile);
            }
        }

        public void FtpGetByExtention(string ChildFolder)
        {
            List<string> rtnFtpFile = null;
            mFtpClient.FileListup(ChildFolder, out rtnFtpFile);

            // A null listing means nothing to fetch; each suffix pass rescans the same listing, so
            // the four groups download in this order.
            if (rtnFtpFile == null) return;
            FtpFileDownload(ChildFolder, rtnFtpFile, ".lol");
            FtpFileDownload(ChildFolder, rtnFtpFile, ".lol.rn");
            FtpFileDownload(ChildFolder, rtnFtpFile, ".ses");
            FtpFileDownload(ChildFolder, rtnFtpFile, ".ses.rn");
        }

        #endregion

        /// <summary>
        //拡張子を指定して削除リストを作成
        /// </summary
        public void FtpRemoveByExtention(string folder, string extention)
        {
            FtpFileInfo ftpInfo = new FtpFileInfo();
            mFtpClient.FileListup(folder, out ftpInfo.ftpfiles);
            if (ftpInfo.ftpfiles == null) return;

            FtpFileNameReader reader;
            FtpFileNameReader_Init(out reader, ftpInfo, extention);
            FtpDeleteFile(folder, reader);
        }
        //追加★
        public void FtpRemoveByExtention_OnGUID(string folder, string extention)
        {
            FtpFileInfo ftpInfo = new FtpFileInfo();
            mFtpClient.FileListup(folder, out ftpInfo.ftpfiles);
            if( mParam.IsCDB ){
                // For a container database only names starting with the GUID are kept; the
                // null-conditional leaves a null listing for the check below to end the call.
                ftpInfo.ftpfiles?.RemoveAll(x => !x.StartsWith(mParam.GUID));

            }
            if(ftpInfo.ftpfiles == null) return;

            FtpFileNameReader reader;
            FtpFileNameReader_Init(out reader,ftpInfo,extention);
            FtpDeleteFile(folder,reader);
        }
        }
}
