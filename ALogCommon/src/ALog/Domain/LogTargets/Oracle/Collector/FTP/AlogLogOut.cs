/*
 * Turns downloaded Oracle .aud audit files into trace log output, resuming where earlier runs
 * stopped. LogOutMain downloads the listed files and adds recovered ones. It then makes two passes
 * over the local .aud files: the first stores each matching process entry's newest file name, the
 * second runs LogOut on each file and deletes the local copy. LogOut looks up the file's seek
 * entry and has LogOutSub write the file from the saved position up to the last complete record.
 * It then queues the remote file for deletion or records the seek entry in wkseekinfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;

namespace ALog.Domain.LogTargets.Oracle.Collector.FTP
{
    public class AlogLogOut
    {
        private OraGetParam mParam;

        private AlogDbCntl malog_dbcntl;
        private AlogFtp malog_ftp;

        //Auditレコードの文字コード
        private Encoding mAudEnc;

        public AlogLogOut(OraGetParam param, AlogDbCntl alog_dbcntl, AlogFtp alog_ftp, Encoding enc)
        {
            this.mParam = param;
            this.malog_dbcntl = alog_dbcntl;
            this.malog_ftp = alog_ftp;
            this.mAudEnc = enc;
        }

        //追加★
        public void LogOutMain(string PdbFeatureFolder, List<string> ftpfiles, SeekInfo seekinfo, SeekInfo wkseekinfo, Boolean g_remote_use)
        {
            string filePath = mParam.mFtpInfo.LocalDir;
            // This path with its trailing backslash is used only as the argument of the session-ID
            // error below.
            filePath = filePath + @"\";

            //ファイルの取得
            if (ftpfiles != null)
            {
                if (ftpfiles.Count > 0)
                {
                    malog_ftp.FtpFileDownload(PdbFeatureFolder, ftpfiles, ".aud");
                }
            }

            // Recovered .aud files land in the local directory before it is listed, so they go
            // through both passes along with the downloaded ones.
            Ulibfile.GetRecoveryFile(mParam.OutDir, mParam.mFtpInfo.LocalDir, malog_ftp.g_remotedir, ".aud", g_remote_use, mParam.mLogger);


            //SESSION_IDのリネームとProcessInfoへ登録

            //取得したファイル数
            string[] files = Directory.GetFiles(mParam.mFtpInfo.LocalDir, "*.aud");

            // The process list is read once and shared by both passes, so the newest names set in
            // the first pass are visible to IsDeleteTarget in the second.
            List<VProcessItem> items = malog_dbcntl.GetVProcess();

            foreach (var file in files)
            {
                mParam.TaskContext.ThrowIfCancelled();
                String s = Ulibfile.FileCntl_GetFileName(file);
                String SPID;
                // A file name without a session ID aborts the whole run with ORA_E_4028 rather
                // than skipping that file.
                if (!AlogFunc.GetSessionIdFromFilename(s, out SPID))
                {
                    //failed to get Session ID
                    throw new ALogSystemException(MessageID.ORA_E_4028, filePath);
                }

                VProcessItem item = AlogProcessSt.SrchProcessInfo(items, SPID);
                if (SPID.Length > 0)
                {
                    if (item != null)
                    {
                        if (String.IsNullOrEmpty(item.newerFileName))
                        {
                            item.newerFileName = Ulibfile.FileCntl_GetFileName(s);
                        }
                        else
                        {
                            // A longer name counts as newer, and equal lengths are compared as
                            // strings; e.g. "ora_7_10.aud" beats "ora_7_9.aud" by length even
                            // though it sorts lower character by character.
                            if ((s.Length > item.newerFileName.Length)
                                || ((s.Length == item.newerFileName.Length) && (s.CompareTo(item.newerFileName) > 0)))
                            {
                                item.newerFileName = Ulibfile.FileCntl_GetFileName(s);
                            }
                        }
                    }
                }
            }

            // The directory is listed again here instead of reusing the first listing.
            files = Directory.GetFiles(mParam.mFtpInfo.LocalDir, "*.aud");

            foreach (var file in files)
            {
                mParam.TaskContext.ThrowIfCancelled();
                mParam.mLogger.Info("logOutMain file : " + file);

                //AUDログのログカットを行う
                var fn = Ulibfile.FileCntl_GetFileName(file);
                // LogOutMain always passes wasRename false, so LogOut reads each file under its
                // own name.
                LogOut(seekinfo, PdbFeatureFolder, file, file + ".rn", fn, false, items, wkseekinfo, g_remote_use);

                // The local copy is removed after each file whether or not LogOut succeeded;
                // progress survives only through the seek entries.
                FileUtil.Delete(file);
            }
        }

        //追加★
        private void LogOut(SeekInfo seekinfo, string folder, string fullfilename, string rnfullfilename, string filename, bool wasRename, List<VProcessItem> items, SeekInfo wkseekinfo, Boolean g_remote_use)
        {
            String FullFilename;
            Int32 flgDelete = 0;

            // An unknown file starts with a fresh entry, which has no spid and so makes LogOutSub
            // parse the file head.
            SeekItem seekitem = AlogSeekSt.Seekinfo_Srch(seekinfo.items, filename);

            if (seekitem == null)
            {
                seekitem = new SeekItem();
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
                // A flgDel already set on a saved entry carries over, so the entry is added to
                // seekinfo again at the end.
                if (seekitem.flgDel == 1) flgDelete = 1;

                FullFilename = fullfilename;
            }

            try
            {
                LogOutSub(FullFilename, seekitem);
            }
            catch (Exception exp)
            {
                // A failing file is logged as warning ORA_W_4041 and left out of both seek lists
                // and the deletion list.
                mParam.mLogger.LogMessage(MessageID.ORA_W_4041, exp, FullFilename);
                return;
            }

            Boolean bIsDelete = false;
            // A file chosen for deletion is queued only when FTP info exists, and a queued file is
            // then not recorded in wkseekinfo.
            if (AlogProcessSt.IsDeleteTarget(mParam, items, fullfilename, seekitem, malog_ftp.FtpFileList))//D255085
            {
                if (mParam.mFtpInfo != null)
                {
                    String tmpfileForDelete = filename;
                    bIsDelete = true;

                    malog_ftp.AddFtpDeleteTarget(mParam.mFtpInfo, folder, tmpfileForDelete, g_remote_use);
                }
            }

            if (!wasRename && !bIsDelete)
            {
                seekitem.filename = filename;
                wkseekinfo.items.Add(seekitem);
            }

            if (flgDelete == 1)
            {
                seekitem.filename = filename;
                seekinfo.items.Add(seekitem);
            }
        }


        /// <summary>
        /// logOutSub
        /// </summary
        private void LogOutSub(string filename, SeekItem seekitem)
        {
            Int64 seekpos;
            Int64 filelength;

            // An entry without spid means the file has not been read before, so the session ID and
            // the start position after the header come from the file head; otherwise reading
            // resumes at the saved position.
            if (String.IsNullOrEmpty(seekitem.spid))
            {
                var strHead = Ulibfile.ReadFileHead(filename, mAudEnc);

                GetSessionIdFromAud(filename, strHead, out seekitem.spid, out seekpos);
            }
            else
            {
                seekpos = seekitem.seekpos;
            }

            // The end position stops before any trailing record that lacks its blank-line
            // terminator, leaving that record for a later run.
            filelength = AlogLogOutSt.DetectTailOsV2(filename, mAudEnc);

            // The callback gives PutTraceLog the byte length of the unfinished tail of a block of
            // text.
            Func<string, Encoding, int> callback = (s, enc) => AlogLogOutSt.DetectTailString(s, enc);

            //エンコードでnowseekposが食い違う可能性
            Ulibfile.PutTraceLog(
                filename,
                seekpos,
                filelength,
                mAudEnc,
                mParam.mLogger,
                callback,
                ref mParam.outtracefile_wk,
                ref mParam.outtracefileno,
                ref seekitem
                );
        }


        private void GetSessionIdFromAud(string filename, string str, out string spid, out long nowseekpos)
        {
            spid = "";

            // The pid marker is searched ordinally; without it the session ID must come from the
            // file name.
            var index = str.IndexOf("Unix process pid:", StringComparison.Ordinal);

            string rest;
            if (index < 0)
            {
                if (!AlogFunc.GetSessionIdFromFilename(filename, out spid))
                {
                    //failed to get Session ID
                    throw new ALogSystemException(MessageID.ORA_E_4028, filename);
                }

                var rcount = str.IndexOf("\n", StringComparison.Ordinal);
                // The start position is the byte length, in the audit encoding, of the first line
                // without its newline; e.g. a 20-character ASCII first line gives 20.
                nowseekpos = mAudEnc.GetByteCount(str.Substring(0, rcount));     //ログ採取の為の現在のシークポジションを格納

                rest = str.Substring(rcount);
            }
            else
            {
                var pidstr = str.Substring(index + "Unix process pid:".Length);

                var trimstr = pidstr.Trim();
                // Only the leading digits after the marker are kept, e.g. " 4321, image: x" yields
                // "4321"; no digits leave spid empty.
                for (var i = 0; i < trimstr.Length; i++)
                {
                    var c = trimstr[i];

                    if (char.IsNumber(c))
                        spid += c;
                    else
                        break;
                }
                pidstr = str.Substring(index);

                var rcount = pidstr.IndexOf("\n", StringComparison.Ordinal);
                // rcount is relative to the marker, so index + rcount is the newline that ends the
                // pid line, and the position covers everything before it.
                nowseekpos = mAudEnc.GetByteCount(str.Substring(0, index + rcount)); //ログ採取の為の現在のシークポジションを格納

                rest = str.Substring(index + rcount);
            }

            string cong = null;
            // The first non-empty line after the header must have the audit date-time format, else
            // the file is rejected with ORA_E_4028.
            var cannls = rest.Split('\n');
            foreach (var s in cannls)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    cong = s;
                    break;
                }
            }

            if (!Ulibfile.IsAudFileDateTimeFormat(cong))
            {
                throw new ALogSystemException(MessageID.ORA_E_4028, filename);
            }
        }
    }
}
