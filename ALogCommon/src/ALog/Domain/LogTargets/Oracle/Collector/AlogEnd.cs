using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ALog.Domain.Common;
using ALog.Domain.Common.Utilities;
using ALog.Domain.LogTargets.Oracle.Collector.Common;
using ALog.Domain.LogTargets.Oracle.Collector.FILE;
using ALog.Domain.LogTargets.Oracle.Collector.FTP;
using ALog.Domain.LogTargets.Oracle.Collector.DB;
using ALog.Domain.LogTargets.Oracle.Collector.Win;

namespace ALog.Domain.LogTargets.Oracle.Collector
{
    public class AlogEnd
    {
        public AlogEnd(OraGetParam param, AlogDbCntl alog_dbcntl, AlogFtp alog_ftp, AlogFilecntl alog_filecntl, AlogEvt alog_evt)
        {
            mParam = param;
            malog_dbcntl = alog_dbcntl;
            malog_ftp = alog_ftp;
            malog_filecntl = alog_filecntl;
            malog_evt = alog_evt;
        }
        /// <summary>
        /// Main confirmation process
        /// </summary>
        ///
        public void SubmitOutputLogMain()
        {
            //Evt File Confirm
            malog_evt.EvtConfirm();

            //CUT file "* .cut.wk" → "* .cut"
            if (FileUtil.Exists(mParam.cuttracefile_wk))
            {
                AlogEndSt.MoveFiles(mParam.cuttracefile_wk_body + OracleConst.CUT_IDENTIFIER
                                    , mParam.TempDir
                                    , mParam.OutDir
                                    , OraGetConst.EXT_CUT_TRACEFILE_WK
                                    , OraGetConst.EXT_CUT_TRACEFILE
                                    , mParam.cuttracefileno);
            }

            //OUT file "* .out.wk" → "* .out"
            if (FileUtil.Exists(mParam.outtracefile_wk))
            {
                AlogEndSt.MoveFiles(mParam.outtracefile_wk_body + OracleConst.OUT_IDENTIFIER
                                    , mParam.TempDir
                                    , mParam.OutDir
                                    , OraGetConst.EXT_OUT_TRACEFILE_WK
                                    , OraGetConst.EXT_OUT_TRACEFILE
                                    , mParam.outtracefileno);
            }

            //AUT file "* .aut.wk" → "* .aut"
            if (FileUtil.Exists(mParam.auttracefile_wk))
            {
                AlogEndSt.MoveFiles(mParam.auttracefile_wk_body + OracleConst.AUT_IDENTIFIER
                                    , mParam.TempDir
                                    , mParam.OutDir
                                    , OraGetConst.EXT_AUT_TRACEFILE_WK
                                    , OraGetConst.EXT_AUT_TRACEFILE
                                    , mParam.auttracefileno);
            }

            //session file
            if (FileUtil.Exists(mParam.sesfile_wk_temppath))
            {
                FileUtil.Move(mParam.sesfile_wk_temppath
                              , mParam.sesfile_elogpath
                                , 1
                                , 3);
            }

            //seek file
            if (FileUtil.Exists(mParam.seekfile_rn))
            {
                FileUtil.DeleteIfExists(mParam.seekfile_wk);
                FileUtil.Move(mParam.seekfile_rn
                              , mParam.seekfile_wk
                              , 1
                                , 3);
            }

            if (mParam.CheckPrivsForSysAudDel)
            {
                malog_dbcntl.DeleteAud(mParam.InstanceNo, mParam.SysDate);
            }

            if (malog_ftp != null)
            {
                mParam.mLogger.Info("Total Download Files : " + malog_ftp.TotalDownloadFileNum);
                mParam.mLogger.Info("Total Download Files (Fail) : " + malog_ftp.TotalDownloadFileNum_Fail);
            }
        }

        /// <summary>
        /// SubmitOutputLogEnd
        /// </summary>
        ///
        public void SubmitOutputLogEnd(bool Init)
        {
            var dellist = new List<string>();

            // If the seek file for the next fetch does not exist normally ending
            if (!FileUtil.Exists(mParam.seekfile_wk))
            {
                return; 
            }

            bool tempDirExisted = System.IO.Directory.Exists(mParam.TempDir);

            //Delete the Temp folder.
            DirectoryUtil.DeleteIfExists(mParam.TempDir, true);

            // oraget.sk delete (disable result because it is unnecessary in initialization processing
            if (!FileUtil.DeleteIfExists(mParam.seekfile))
            {
                if (Init)
                {
                    return;
                }
            }

            if (malog_ftp != null)
            {
                //Delete the file on the target deletion list (limit on "this record only" and delete remote files. ).
                if (FileUtil.Exists(mParam.mFtpInfo.deletetargetfile))
                {
                    List<string> veggcach_delfile = new List<String>();  //Deletion target file

                    //Deletion target ftp file reading 
                    using (StreamReader sr = new StreamReader(mParam.mFtpInfo.deletetargetfile, mParam.SystemEnc))
                    {
                        string temp;
                        while ((temp = sr.ReadLine()) != null)
                        {
                            veggcach_delfile.Add(temp);
                        }
                    }

                    if (string.IsNullOrEmpty(mParam.PdbName))
                    {
                        malog_ftp.mFtpClient.DeleteFile(null ,veggcach_delfile) ;
                        //txt is deleted in Rename processing, so it does not call
                        if (mParam.AutoDeleteAdxTxtFile) malog_ftp.FtpRemoveByExtention(null, ".txt"); 
                    }
                    else
                    {
                        //Delete the files used for work (mainly txt files) from the FTP server.
                        malog_ftp.mFtpClient.DeleteFile(mParam.GUID, veggcach_delfile) ;
                        //txt is deleted in Rename processing, so it does not call
                        if (mParam.AutoDeleteAdxTxtFile) malog_ftp.FtpRemoveByExtention(mParam.GUID, ".txt");
                    }
                }

                //Rn file delete of SES file (final log collection file, not deleted due to processing down)
                malog_ftp.FtpRemoveByExtention_OnGUID("[SES]", ".rn");
                if (tempDirExisted)
                {
                    malog_ftp.FtpRemoveByExtention(null, ".rn");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(mParam.PdbName))
                {
                    malog_filecntl.RemoveByExtention(mParam.InDir, ".rn", ref dellist);
                    malog_filecntl.RemoveByExtention(mParam.InDir, ".cp", ref dellist);
                    //txt is deleted in Rename processing, so it does not call
                    if (mParam.AutoDeleteAdxTxtFile) malog_filecntl.RemoveByExtention(mParam.InDir, ".txt", ref dellist);                
                }
                else
                {
                    //Delete the files used for work (mainly txt files) from the designated directory.
                    malog_filecntl.RemoveByExtention(mParam.InDir + "\\" + mParam.GUID, ".rn", ref dellist);
                    malog_filecntl.RemoveByExtention(mParam.InDir + "\\" + mParam.GUID, ".cp", ref dellist);
                    //txt is deleted in Rename processing, so it does not call
                    if (mParam.AutoDeleteAdxTxtFile) malog_filecntl.RemoveByExtention(mParam.InDir + "\\" + mParam.GUID, ".txt", ref dellist);
                }

                //Rn file delete of SES file (final log collection file, not deleted due to processing down)
                malog_filecntl.RemoveByExtention(mParam.InDir + "\\[SES]", ".rn", ref dellist);
                if (tempDirExisted)
                {
                    malog_filecntl.RemoveByExtention(mParam.InDir, ".rn", ref dellist);
                }
            }

            //Output normal Delng file -> Delng file
            AlogDelnglist.DelNgList_Save(dellist, mParam.delngfile_wk, mParam.SystemEnc);

            FileUtil.DeleteIfExists(mParam.delngfile);
            FileUtil.Move(mParam.delngfile_wk
                          , mParam.delngfile
                          , 1
                          , 3);

            // Normal output seek file -> seekfile
            FileUtil.Move(mParam.seekfile_wk
                          , mParam.seekfile
                          , 1
                          , 3);
        }

        /// <summary>
        /// Delete working file
        /// </summary>
        ///
        public void CleanUpWorkFiles()
        {
            //Temp folder delete
            DirectoryUtil.DeleteIfExists(mParam.TempDir, true);

            //Work file delete
            //seek file
            FileUtil.DeleteIfExists(mParam.seekfile_rn);

            //Delng file
            FileUtil.DeleteIfExists(mParam.delngfile_wk);

            //Deletion target list file of on the FTP server.
            if (mParam.mFtpInfo != null)
            {
                FileUtil.DeleteIfExists(mParam.mFtpInfo.deletetargetfile);
            }
        }

        private OraGetParam mParam;
        private AlogDbCntl malog_dbcntl;        //Db Class
        private AlogFtp malog_ftp;              //Ftp Class
        private AlogFilecntl malog_filecntl;    //File Class
        private AlogEvt malog_evt;              //Evt Class
    }


    /// <summary>
    /// File name edit class(End)
    /// </summary>
    /// 
    public static class AlogEndSt
    {
        public static void MoveFiles(string filenameBody, string fromdir, string todir, string fromext, string toext, Int32 tailno)
        {
            string frompath, topath;

            if(string.IsNullOrEmpty(filenameBody))
            {
                frompath = fromext;
                topath = toext;
            }
            else
            {
                frompath = fromdir + "\\" + filenameBody;
                topath = todir + "\\" + filenameBody;
            }

            for (int i = 0; i <= tailno; i++)
            {
                string from = frompath + "." + i.ToString("000") + fromext;
                string to = topath + "." + i.ToString("000") + toext;

                if (FileUtil.Exists(from))
                {
                    FileUtil.Move(from, to, 1, 3);
                }
            }
        }
    }
}
