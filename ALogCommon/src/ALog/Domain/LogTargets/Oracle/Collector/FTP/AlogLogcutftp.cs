/*
 * Runs log cutting over Oracle .xml audit files fetched by FTP, resuming from saved seek
 * positions. LogCutMainFtp downloads the listed files and adds recovered ones. A first pass stores
 * each matching process entry's newest file name. A second pass runs LogCutFtp on each file and
 * then deletes the local copy. LogCutFtp cuts the file through AlogLogCut.LogCutSub from its seek
 * entry, queues it for remote deletion when AlogProcessSt.IsDeleteTarget selects it, and records
 * the entry.
 */
using System;
using System.Collections.Generic;
using System.IO;

using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;

namespace ALog.Domain.LogTargets.Oracle.Collector.FTP
{
    public class AlogLogcutftp
    {
        private OraGetParam mParam;

        private AlogDbCntl malog_dbcntl;
        private AlogFtp malog_ftp;
        private AlogLogCut malog_logcut;

        public AlogLogcutftp(OraGetParam param, AlogDbCntl alog_dbcntl, AlogFtp alog_ftp, AlogLogCut alog_logcut)
        {
            this.mParam = param;
            this.malog_dbcntl = alog_dbcntl;
            this.malog_ftp = alog_ftp;
            this.malog_logcut = alog_logcut;
        }

        //追加★
        public void LogCutMainFtp(string PdbFeatureFolder, List<string> ftpfiles, SeekInfo seekinfo, SeekInfo wkseekinfo, Boolean g_remote_use)
        {
            // Read before downloading and shared by both passes and by the deletion check.
            List<VProcessItem> items = malog_dbcntl.GetVProcess();

            if (ftpfiles?.Count > 0)
            {
                malog_ftp.FtpFileDownload(PdbFeatureFolder, ftpfiles, ".xml");
            }

            Ulibfile.GetRecoveryFile(mParam.OutDir, mParam.mFtpInfo.LocalDir, malog_ftp.g_remotedir, ".xml", g_remote_use, mParam.mLogger);

            string[] files = Directory.GetFiles(mParam.mFtpInfo.LocalDir, "*.xml");

            foreach (var file in files)
            {
                mParam.TaskContext.ThrowIfCancelled();
                String s = Ulibfile.FileCntl_GetFileName(file);
                String SPID;
                // Any file without a session ID in its name stops the run with ORA_E_4028.
                if (!AlogFunc.GetSessionIdFromFilename(s, out SPID))
                {
                    //failed to get Session ID
                    throw new ALogSystemException(MessageID.ORA_E_4028, file);
                }

                VProcessItem item = AlogProcessSt.SrchProcessInfo(items, SPID);
                // A file whose session matches no process entry is skipped only in this pass; it
                // is still cut below.
                if (item == null) { continue; }

                if (String.IsNullOrEmpty(item.newerFileName))
                {
                    item.newerFileName = Ulibfile.FileCntl_GetFileName(s);
                }
                else
                {
                    // Longer names count as newer and equal lengths compare as strings, e.g.
                    // "x_10.xml" beats "x_9.xml".
                    if ((s.Length > item.newerFileName.Length)
                        || ((s.Length == item.newerFileName.Length) && (s.CompareTo(item.newerFileName) > 0)))
                    {
                        item.newerFileName = Ulibfile.FileCntl_GetFileName(s);
                    }
                }
            }

            foreach (var xfile in files)
            {
                mParam.TaskContext.ThrowIfCancelled();
                mParam.mLogger.Info("logCutMainFtp file : " + xfile);

                //ログカットの実行
                LogCutFtp(seekinfo, PdbFeatureFolder, xfile, xfile + ".rn", Ulibfile.FileCntl_GetFileName(xfile), false, items, wkseekinfo, g_remote_use);

                // The local file is deleted after its turn even when LogCutFtp logged a failure.
                FileUtil.Delete(xfile); ;
            }
        }

        //追加★
        private void LogCutFtp(SeekInfo seekinfo, string Folder, string fullfilename, string rnfullfilename, string filename, bool wasRename, List<VProcessItem> items, SeekInfo wkseekinfo, Boolean g_remote_use)
        {
            String FullFilename;
            Int32 flgDelete = 0;

            SeekItem BackSeekItem = null;

            // A saved entry resumes cutting at its stored position; a missing one starts a fresh
            // entry.
            SeekItem seekitem = AlogSeekSt.Seekinfo_Srch(seekinfo.items, filename);
            if (seekitem == null)
            {
                seekitem = new SeekItem();
            }
            else
            {
                BackSeekItem = seekitem;
            }

            //ファイル名に rn を加えて辞書に登録
            // 今回の実行中リネームしたら　削除したい　だが　採取調査性が損なわれるので　多段のログカットディレクトリのはまだ削除できない
            if (wasRename)
            {
                seekitem.flgDel = 1;
                flgDelete = 1;

                FullFilename = rnfullfilename;
            }
            else
            {
                if (seekitem.flgDel == 1) flgDelete = 1;

                FullFilename = fullfilename;
            }

            try
            {
                malog_logcut.LogCutSub(FullFilename, seekitem);
            }
            catch (Exception exp)
            {
                seekitem = BackSeekItem;
                // On failure the file is logged as warning ORA_W_4041, and nothing is queued or
                // recorded for it.
                mParam.mLogger.LogMessage(MessageID.ORA_W_4041, exp, fullfilename);
                return;
            }

            //Ver.1
            if (AlogProcessSt.IsDeleteTarget(mParam, items, fullfilename, seekitem, malog_ftp.FtpFileList))//D255085
            {
                // Queuing needs FTP info; unlike the .aud path, a queued file is still recorded in
                // wkseekinfo below.
                if (mParam.mFtpInfo != null) malog_ftp.AddFtpDeleteTarget(mParam.mFtpInfo, Folder, filename, g_remote_use);
            }

            // LogCutMainFtp always passes wasRename false, so every file cut without an exception
            // is recorded in wkseekinfo.
            if (!wasRename)
            {
                seekitem.filename = filename;
                wkseekinfo.items.Add(seekitem);
            }
            //seekinfoの直接更新は負荷異常発生時にズレが発生するので
            //safedoとしてwkseekinfoの更新が終わったと思われる最後の最後に移動
            if (flgDelete == 1)
            {
                seekitem.filename = filename;
                seekinfo.items.Add(seekitem);
            }
        }
    }
}
