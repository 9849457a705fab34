/*
 * Processes *.xml trace files in one folder, passing each to AlogLogCut.LogCutSub with its seek
 * item. Leftover .xml.cp copies are deleted first. Next come .xml.rn files, unless their path is
 * in mParam.delngFiles, and then plain .xml files. A plain file's session id is looked up in the
 * process list from AlogDbCntl.GetVProcess: with no match the file is renamed to .rn and
 * processed; otherwise a .cp copy is processed and its seek item is added to wkseekinfo under the
 * original name.
 */
using ALog.Domain.Common;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Contexts;

namespace ALog.Domain.LogTargets.Oracle.Collector.Win
{
    public class AlogLogCutWin
    {
        private OraGetParam mParam;
        private ALog.Domain.LogTargets.Oracle.Collector.DB.AlogDbCntl malog_dbcntl;
        private AlogLogCut malog_logcut;

        public AlogLogCutWin(OraGetParam param, ALog.Domain.LogTargets.Oracle.Collector.DB.AlogDbCntl alog_dbcntl,
            AlogLogCut alog_logcut)
        {
            this.mParam = param;
            this.malog_dbcntl = alog_dbcntl;
            this.malog_logcut = alog_logcut;

        }

        /// <summary>
        /// Each phase lists the folder just before it runs, so a file renamed to .rn by the .xml
        /// phase is processed there under its new name and not again in the .rn phase. GetVProcess
        /// is called once for all .xml files.
        /// </summary>
        public void LogCutMainWin(SeekInfo seekinfo, SeekInfo wkseekinfo, String targetdir)
        {
            int filecount = 0;

            if (!Directory.Exists(targetdir))
            {
                mParam.mLogger.Info("Directory not found : " + targetdir);
                return;
            }

            //<--YYYYMMDDhhmmss.xml.cp------------------------
            //一時コピーファイルを削除
            foreach (string wkfile in Directory.GetFiles(targetdir, "*.xml.cp"))
            {
                // Copies are created as file.xml.cp by LogCutWin and removed at the start of every
                // pass.
                File.Delete(wkfile);
            }


            //<--YYYYMMDDhhmmss.xml.rn------------------
            //Rename済みファイルを処理
            var fp = Directory.GetFiles(targetdir, "*.xml.rn");
            foreach (String file in fp)
            {
                mParam.TaskContext.ThrowIfCancelled();

                mParam.mLogger.Info("logCutMainWin file : " + file);

                // 削除ファイル一覧にある場合はパス
                if (AlogDelnglist.DelNgList_Srch(mParam.delngFiles, file))
                    continue;


                // delngFiles entries are compared with the full path exactly; a listed file is
                // skipped and not counted.
                LogCutWin(seekinfo, file, true, null, wkseekinfo);

                filecount += 1;
            }

            //<--YYYYMMDDhhmmss.xml-----------------
            fp = Directory.GetFiles(targetdir, "*.xml");

            //XMLファイル処理
            var items = malog_dbcntl.GetVProcess();
            foreach (string file in fp)
            {
                mParam.TaskContext.ThrowIfCancelled();

                mParam.mLogger.Info("logCutMainWin file : " + file);

                LogCutWin(seekinfo, file, false, items, wkseekinfo);

                filecount += 1;
            }
        }

        /// <summary>
        /// The seek item is looked up by bare file name. When none exists, a new one is made and
        /// this method does not add it to seekinfo.
        /// </summary>
        private void LogCutWin(SeekInfo seekinfo, String filepath , bool wasRename, 
            List<VProcessItem> items,SeekInfo wkseekinfo)
        {
            string target_filename;

            var isCopied = false;
            var filename = Ulibfile.FileCntl_GetFileName(filepath);

            //シーク情報の取得
            var seekItem = AlogSeekSt.Seekinfo_Srch(seekinfo.items, filename);
            if (seekItem == null)
            {
                seekItem = new SeekItem();
            }

            // When the item came from seekinfo, the flgDel mark is visible through that shared
            // list.
            if (wasRename)
            {
                // 再処理対象のファイルの場合
                seekItem.flgDel = 1;
                target_filename = filepath;
            }
            else
            {
                // PGA回収時のファイルである場合
                // or
                // 販売モニター実行時にCut実行した場合
                string pid;
                // A name without an underscore yields no session id and is reported as ORA_W_4041
                // without being processed.
                if (!AlogFunc.GetSessionIdFromFilename(filename, out pid))
                {
                    mParam.mLogger.LogMessage(MessageID.ORA_W_4041, new String[] { filepath });
                    return;
                }

                // 該当プロセスが存在する場合は収集対象外
                if (AlogProcessSt.SrchProcessInfo(items, pid) == null)
                {
                    // .rnを付ける。ここに失敗したらスキップ
                    try
                    {
                        // With no matching process, the file is renamed first and the renamed file
                        // is processed. A failed rename skips the file and leaves it as .xml for
                        // the next pass.
                        var renamed = filepath + ".rn";

                        ALog.Domain.Common.Utilities.FileUtil.Move(filepath, renamed, 1, 3);
                        
                        target_filename = renamed;
                    }
                    catch
                    {
                        mParam.mLogger.Info(string.Format("logCutWin. Rename fail [{0}] ", filepath));
                        return;
                    }

                }
                else
                {
                    // .cpファイルにてスキャン
                    var copy = filepath + ".cp";
                    // With a matching process, the file keeps its name and a .cp copy, overwritten
                    // if present, is scanned instead.
                    ALog.Domain.Common.Utilities.FileUtil.Copy(filepath, copy, true, 1, 3);
                    target_filename = copy;
                    isCopied = true;
                }
            }

            // A LogCutSub failure is logged as ORA_W_4041 and ends the method, so the seek item of
            // a copied file is not added to wkseekinfo.
            try
            {
                malog_logcut.LogCutSub(target_filename, seekItem);
            }
            catch (Exception ex)
            {
                mParam.mLogger.LogMessage(MessageID.ORA_W_4041, ex, new String[] { filepath });
                return;
            }

            // WK専用にコピー先へシーク情報を格納
            if (isCopied)
            {
                // シーク情報を一時的バッファに保持
                seekItem.filename = filename;
                // The item carries the .xml name rather than the .cp name, so it is keyed like the
                // seekinfo items.
                wkseekinfo.items.Add(seekItem);
            }

        }
    }
}
